/*
 * Web API endpoints for driver positions. POST writes a batch of location updates, GET reads
 * current positions for a wrecker, and UpdateETAtoPickUpLocation stores a driver ETA against an
 * agency GUID. Each action opens its own DC_AIMSEntities context and calls stored procedures
 * through it, so the actions share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using RalbeRen.Models;
using log4net;

namespace RalbeRen.Controllers
{
    public class DriverLocationController : ApiController
    {
        ILog log = LogManager.GetLogger(typeof(DriverLocationController));
        [HttpPost]
        public Status POST(List<DriverLocation> PostLocationRoute)
        {
            // Sends one UpdateDriverLocation call per list item, in list order. Any exception,
            // including a null list, stops the loop and returns Status(0, "Failure"). Calls that
            // ran before the failure are not undone here.
            try
            {
                DC_AIMSEntities ent = new DC_AIMSEntities();
                foreach (DriverLocation newLoc in PostLocationRoute)
                {
                    ent.UpdateDriverLocation(newLoc.DriverId, newLoc.TowingId, newLoc.Latitude, newLoc.Longiture, newLoc.OnLocationDate, newLoc.CurrentStatus);
                }

                return new Status(1, "Success");
            }
            catch (Exception ex)
            {
                return new Status(0, "Failure");
            }
        }

        [HttpGet]
        public IEnumerable<CurrentLocation> Get(int WreckerId)
        {
            try
            {
                DC_AIMSEntities ent = new DC_AIMSEntities();
                List<CurrentLocation> lstLoc = new List<CurrentLocation>();
                // The second CurrentLocation argument is always 0. The other columns are converted
                // to int or string before the object is built.
                List<GetCurrentLocation_Result> lstloc1 = ent.GetCurrentLocation(WreckerId).ToList();
                foreach (var loc in lstloc1)
                {
                    lstLoc.Add(new CurrentLocation(Convert.ToInt32(loc.DriverId), 0, loc.Phone, loc.Name, loc.latitude, loc.Longitude, Convert.ToString(loc.OnLocationDate), Convert.ToString(loc.IsOccupied), Convert.ToString(loc.WreckerName), Convert.ToInt32(loc.WreckerId)));
                }

                return lstLoc;


            }
            catch (Exception ex)
            {
                throw;
            }
        }

        [Route("api/DriverLocation/UpdateETAtoPickUpLocation")]
        [HttpPost][Authorize]
        public HttpResponseMessage UpdateETAtoPickUpLocation(UpdateDLMSETAEntity objd)
        {

            WTResponse wTResponse = new WTResponse();
            try
            {
                DC_AIMSEntities context = new DC_AIMSEntities();
                context.SP_UpdateETA(objd.AgencyGUID, objd.DriverETA);
                {

                    wTResponse.Id = "1";
                    wTResponse.Result = "Success.";
                    return this.Request.CreateResponse(HttpStatusCode.OK, wTResponse);
                }
            }
            catch (Exception ex)
            {
                log.Info(this.Request.RequestUri.AbsoluteUri + " Date/Time: " + DateTime.Now.ToString());
                log.Error(ex.ToString());
                wTResponse.Id = "0";
                wTResponse.Result = ex.Message.ToString();
            }
            // Both success and failure are sent with HTTP 200, so callers must read Id ("1" or
            // "0") to tell them apart.
            return this.Request.CreateResponse(HttpStatusCode.OK, wTResponse);
        }

     
    }
}
