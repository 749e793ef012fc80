/*
 * Exposes a POST endpoint that stores a complaint through the database's SaveComplaint call and
 * reads the new complaint's id back from an output parameter. A positive id sends an email to the
 * complainant and returns that id with a success word; any other id returns an internal server
 * error.
 */
using RalbeRen.Models;

using System;
using System.Web.Http;
using System.Net;
using System.Net.Http;

namespace RalbeRen.Controllers
{
    public class ComplaintController : ApiController
    {  
        [System.Web.Http.HttpPost()]
        [Route("api/complaint/SaveComplaintDetails")]
    
        public HttpResponseMessage SaveComplaintDetails(ComplaintModel objModel)
        {
            Response Objstatus = new Response();

            DC_AIMSEntities DbContext = new DC_AIMSEntities();
            // This output parameter is filled by SaveComplaint, so its value can only be read
            // after that call returns.
            System.Data.Entity.Core.Objects.ObjectParameter param = new System.Data.Entity.Core.Objects.ObjectParameter("ComplaintIdOut", typeof(Int32));

            var result = DbContext.SaveComplaint(objModel.complaintid, objModel.Complaint_Type_Id,
                objModel.Name, objModel.Email, objModel.Phone, objModel.ComplaintDate, objModel.Description, param);

            // The id comes from the output parameter, not from result.
            Int32 ComplaintId = Convert.ToInt32(param.Value);

            // An id of zero or below counts as failure, so no email is sent.
            if (ComplaintId > 0)
            {
                Objstatus.Id = ComplaintId;
                Objstatus.result = "Success";
                Models.SmtpMail objSmtpMail = new SmtpMail();
                objSmtpMail.SendComplaintEmail(objModel.Name, objModel.Email);
                return Request.CreateResponse(HttpStatusCode.OK, Objstatus);
            }
            else
            {
                Objstatus.Id = -1;
                Objstatus.result = "Failure";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }

        }
       
    }


    public class ComplaintModel
    {
        public Int32? complaintid { get; set; }

        public Int32? Complaint_Type_Id { get; set; }
        /// <summary>
        /// The date is kept as a string and passed to SaveComplaint without being parsed.
        /// </summary>
        public String ComplaintDate { get; set; }

        public String Name { get; set; }
        public String Phone { get; set; }
        public String Email { get; set; }
        public String Description { get; set; }


    }

    /// <summary>
    /// This is the body of a successful reply: the stored id and a result word.
    /// </summary>
    public class Response
    {
        public Int32 Id { get; set; }
        public string result { get; set; }
    }
    
}
