/*
 * Lists special events, mapping each FI_SpecialEvent row to its id and description. An empty
 * result gives an empty list, and exceptions are rethrown to the Web API pipeline.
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
    public class SpecialEventsController : ApiController
    {
        [HttpGet]
        public IEnumerable<Special_Event> GET()
        {
            List<Special_Event> details = new List<Special_Event>();
            try //for exception handling ******Must
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                var res = entities.FI_SpecialEvent().ToList();
                foreach (SpecialEvent result in res)
                {
                    details.Add(new Special_Event(result.Special_Event_Id, result.Description));
                }
            }
            catch (Exception) { throw; }
            return details;
        }
    }
}
