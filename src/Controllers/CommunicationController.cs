/*
 * Records a communication with an agency by passing each field of the posted object to the
 * SaveAgencyCommunications procedure. The response is 200 with a Response of Id 1 and Success, or
 * 500 with a fixed message on any exception.
 */
using RalbeRen.Models;
using log4net;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Dynamic;
using System.Data.Entity.Core.Objects;

namespace RalbeRen.Controllers
{
    public class CommunicationController : ApiController
    {
        private ILog log = log4net.LogManager.GetLogger(typeof(CommunicationController));

        [HttpPost]
        [System.Web.Mvc.ValidateInput(true)]
        [Route("Communication/SaveAgencyCommunication")]
        public HttpResponseMessage SaveAgencyCommunication(AgencyCommunicationObj obj)
        {
            DC_AIMSEntities _entities = new DC_AIMSEntities();
            Response resp = new Response();
            try
            {

               
                // The AId output parameter is created inline and not kept, so the id the procedure
                // returns is not read. A null obj throws here and ends in the 500 branch.
                _entities.SaveAgencyCommunications(obj.AgencyGuid, obj.communicationType,
                    obj.communicationDate, obj.communicationTime, obj.receivedBy, obj.comment,
                    obj.actiontaken, obj.communicationStatus, obj.createdBy, obj.subject, obj.screen
                    ,new ObjectParameter("AId", typeof(Int32)));
              
                   
                    resp.Id = 1;
                    resp.result = "Success";
                  

                
                return Request.CreateResponse(HttpStatusCode.OK, resp);
            }
            catch (Exception ex)
            {
                // The full exception goes only to the log; the client sees a generic text.
                log.Error(ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }

    }
}
