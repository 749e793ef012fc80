/*
 * Web API GET endpoint that returns every towing reason from a database function as Towing_Reason
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Cors;
using RalbeRen.Models;
namespace RalbeRen.Controllers{
public class TowingReasonsController : ApiController
{
    // GET: api/TowingReasons
        [HttpGet]
        public IEnumerable<Towing_Reason> GET()
        {
            var lstOut = new List<Towing_Reason>();
            try
            {
                var aims = new DC_AIMSEntities();
                var _dsVDDetails = aims.FI_TowingReasons().ToList();
                foreach (var dr in _dsVDDetails)
                {
                    // Only the description is trimmed; the id, module code, CAD reason and
                    // category pass through unchanged. Any error is rethrown, so the caller never
                    // gets a partial list.
                    lstOut.Add(new Towing_Reason(dr.Towing_Reason_Id, dr.Description.ToString().Trim(),dr.TowModuleCode,dr.CADReason,dr.CategoryId)); 
                }
            }
            catch (Exception)
            {
                throw;
            }
            return lstOut;
        }
     }
}
