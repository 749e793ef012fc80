/*
 * Read-only Web API endpoint that returns the stored route points for one towing record. It calls
 * the DriverRoute stored procedure and maps each row to a CurrentLocation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    public class DriverRouteController : ApiController
    {
        [HttpGet]
        public IEnumerable<CurrentLocation> Get(int? TowingId)
        {
            try
            {
                DC_AIMSEntities ent = new DC_AIMSEntities();
                List<CurrentLocation> lstLoc = new List<CurrentLocation>();
                List<DriverRoute_Result> lstloc1 = ent.DriverRoute(TowingId).ToList();
                foreach (var loc in lstloc1)
                {
                    // Uses the eight-argument constructor. The second argument is 0 and the last
                    // is the literal "YES" for every row.
                    lstLoc.Add(new CurrentLocation(Convert.ToInt32(loc.DriverId), 0, loc.Phone, loc.Name, loc.latitude, loc.Longitude, Convert.ToString(loc.OnLocationDate), "YES"));
                }

                return lstLoc;


            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
