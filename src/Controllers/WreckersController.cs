/*
 * Serves wrecker notifications to signed-in users. The authorized actions read the caller's id
 * through CallerId and reply 403 Forbidden to any request whose UserId differs, before any
 * procedure runs. GetWreckerNotification lists a user's request notifications. The two POST
 * actions pass a request detail id and the user id to UpdateRequestNotification or
 * UpdateNotesNotification.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Http.Controllers;
using RouteAttribute = System.Web.Http.RouteAttribute;

namespace RalbeRen.Controllers
{
    
    public class WreckersController : ApiController
    {
        /// <summary>The signed-in user's id, which ApplicationAuthenticationHandler puts in the principal.</summary>
        private int CallerId => int.Parse(((ClaimsPrincipal)User).FindFirst(ClaimTypes.NameIdentifier).Value);

        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public IEnumerable<RalbeRen.Models.Wreckers> GET([Required][Display(Description = "Get Wreckers", ShortName = "Get Wreckers")] [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")] [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? UserId)
        {
            List<RalbeRen.Models.Wreckers> wrerkers = new List<RalbeRen.Models.Wreckers>();

            try
            {
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            }
            catch (Exception)
            {

            }
            return wrerkers;
        }

        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        [Route("api/Wreckers/GetWreckerNotification")]
        [System.Web.Http.Authorize]
        public List<SelectRequestNotification_Result> GetWreckerNotification(int UserId)
        {
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            // The check runs before the query, so a mismatched id never reaches the database. If
            // the claim is missing or not numeric, reading CallerId throws instead.
            if (UserId != CallerId) throw new HttpResponseException(HttpStatusCode.Forbidden);
            List<SelectRequestNotification_Result> notif = _dbContext.SelectRequestNotification(UserId).ToList();
            return notif;
        }

        [System.Web.Http.HttpPost]
        [ValidateInput(true)]
        [Route("api/Wrecker/UpdateRequestNotification")]
        [System.Web.Http.Authorize]
        public void UpdateRequestNotification(NotificationObj obj)
        {
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            // A body without UserId leaves it null, and null never equals the caller id, so such a
            // request is also refused with 403.
            if (obj.UserId != CallerId) throw new HttpResponseException(HttpStatusCode.Forbidden);
            _dbContext.UpdateRequestNotification(obj.RequestDetaiId, obj.UserId);

        }

        [System.Web.Http.HttpPost]
        [ValidateInput(true)]
        [Route("api/Wrecker/UpdateNotesNotification")]
        [System.Web.Http.Authorize]
        public void UpdateNotesNotification(NotificationObj obj)
        {
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            if (obj.UserId != CallerId) throw new HttpResponseException(HttpStatusCode.Forbidden);
            _dbContext.UpdateNotesNotification(obj.RequestDetaiId, obj.UserId);

        }
    }

    /// <summary>
    /// Request body for both POST actions. Both fields are nullable, and RequestDetaiId is passed
    /// to the procedure as is, null included.
    /// </summary>
    public class NotificationObj
    {
        public int? RequestDetaiId { get; set; }
        public int? UserId { get; set; }
    }
}
