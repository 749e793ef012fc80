/*
 * Returns the ticket types straight from GetTicketTypes at the absolute route GetTicketTypes,
 * without mapping. Exceptions are not caught.
 */
using RalbeRen.Models;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Security;

namespace RalbeRen.Controllers
{
    public class TicketController : ApiController
    {
        [HttpGet]
        [Route("GetTicketTypes")]
        public List<GetTicketTypes_Result> GetTicketTypes()
        {
            DC_AIMSEntities entities = new DC_AIMSEntities();
            var result = entities.GetTicketTypes().ToList();
            return result;
        }   
    }
}
