/*
 * Lists each storage lot as an id and location name from FI_StorageLots. An empty result returns
 * an empty list, and exceptions are rethrown to the Web API pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Security;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    public class StorageLotController : ApiController
    {
        [HttpGet]
        public IEnumerable<Storage_Lot> Get()
        {
            List<Storage_Lot> details = new List<Storage_Lot>();
            try //for exception handling ******Must
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                var res = entities.FI_StorageLots().ToList();
                foreach (StorageLot result in res)
                {
                    details.Add(new Storage_Lot(result.Storage_Id, result.Location_Name));
                }
            }
            catch (Exception) { throw; }
            return details;

        }



    }
}
