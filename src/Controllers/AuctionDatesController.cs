/*
 * Serves all auction dates: GET runs FI_AuctionDates on a new DC_AIMSEntities context and copies
 * each row's AuctionId and AuctionDate into an Auction_Dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using RalbeRen.Models;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core;

namespace RalbeRen.Controllers
{
    public class AuctionDatesController : ApiController
    {
        [HttpGet]
        public IEnumerable<Auction_Dates> GET()
        {
            
            List<Auction_Dates> list = new List<Auction_Dates>();
            try
            {

                DC_AIMSEntities _entities = new DC_AIMSEntities();
                List<AuctionDates> bs = _entities.FI_AuctionDates().ToList();
                foreach (AuctionDates b in bs)
                {
                    list.Add(new Auction_Dates(
                           b.AuctionId,
                            b.AuctionDate
                    ));
                }
            }
            catch (Exception) { throw; }



            return list;
        }
    }
}
