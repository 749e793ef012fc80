/*
 * Returns the first configuration row at the GetDMVStatus route as a 200 response, or a 500 with a
 * fixed message on any exception.
 */
using RalbeRen.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Linq;

namespace RalbeRen.Controllers
{
    public class ConfigurationController : ApiController
    {
        [HttpGet()]
        [Route("GetDMVStatus")]
        public HttpResponseMessage GetDMVStatus()
        {
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();

                // With no rows, FirstOrDefault gives null, which is still sent with status 200.
                var data = db.GetConfigDetails().FirstOrDefault();

                return Request.CreateResponse(HttpStatusCode.OK, data);
            }
            catch (Exception)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }
    }
}
