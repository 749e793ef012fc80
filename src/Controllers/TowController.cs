/*
 * Exposes two HTTP endpoints that write tow records through the TOWSEntities context.
 * SaveTowDetails passes a posted TowModel to the SaveTow procedure and reads the new id back
 * through an output parameter. UpdateTowingStatus forwards four query-string values to the
 * UpdateTowingStatus procedure. Both endpoints report their outcome as a Response object carrying
 * an Id and a result text, or as a 500 status. The context is a field of the controller instance,
 * and Web API creates one instance per request.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Net.Http;
using System.Web.Http;
using System.Net;
using log4net;
using RalbeRen;

namespace RalbeRen.Controllers
{
    public class TowController : ApiController
    { 
        #region Declaration
        /// <summary>
        /// Used by both actions; it lives as long as the controller instance that serves the
        /// request.
        /// </summary>
        private TOWSEntities objDBContext = new TOWSEntities();

        #endregion

        #region Save Tow Details
        /// <summary>
        /// Save tow details and returns success and failure
        /// </summary>
        /// <param name="objModel">Tow Model</param>
        /// <returns>Status</returns>
        [HttpPost]
        [Route("tow/SaveTowDetails")]
        public HttpResponseMessage SaveTowDetails(TowModel objModel)
        {
            int result = 0;
            // SaveTow fills this output parameter with the stored tow's id, so its Value can only
            // be read after the call returns.
            ObjectParameter idOut = new ObjectParameter("TowIdOut", typeof(System.Int32));
            // The arguments are positional and must follow the SaveTow function import's parameter
            // order exactly, with TowingId and the output parameter last.
            int Id = this.objDBContext.SaveTow(objModel.LicensePlate,
                objModel.ReferenceId,
                objModel.SystemId,
                objModel.StorageStatus,
                objModel.LicState,
                objModel.Vin,
                objModel.Year,
                objModel.Make,
                objModel.OtherMake,
                objModel.Model,
                objModel.OtherModel,
                objModel.Style,
                objModel.OtherStyle,
                objModel.VehicleType,
                objModel.OtherVehicleType,
                objModel.StorageLot,
                objModel.OtherStorageLot,
                objModel.TowCompany,
                objModel.RecordType,
                objModel.TowedDate,
                objModel.ReceivedDate,
                objModel.ReleasedDate, objModel.TowingId, idOut);

            // A null Value converts to 0, which leads to the failure branch below.
            result = Convert.ToInt32(idOut.Value);
            Response ThisObjRes = new Response();

            // Only a positive id counts as saved. An id of 42 returns 200 with Id 42 and
            // "Success", while 0 or any negative value returns a 500 status.
            if (result > 0)
            {
                ThisObjRes.Id = result;
                ThisObjRes.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, ThisObjRes);
            }
            else
            {
                ThisObjRes.Id = -1;
                ThisObjRes.result = "Failure";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }

        #endregion

        #region Update Tow Status

        /// <summary>
        /// Update tow status and returns Success and failure
        /// </summary>
        /// <param name="TowingId">Towing Id</param>
        /// <returns>status</returns>
        [HttpGet]
        [Route("tow/UpdateTowingStatus")]
        public HttpResponseMessage UpdateTowingStatus(int TowingId, int Status, int SystemId, string Date)
        {
            Response ThisObjRes = new Response();
            // Success means only that the procedure call did not throw; no row count or output is
            // checked. Any exception becomes a 500 response with the body -1.
            try
            {
                // Date is passed on as the raw query-string text and is not parsed here.
                objDBContext.UpdateTowingStatus(TowingId, Status, SystemId, Date);
                ThisObjRes.Id = 1;
                ThisObjRes.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, ThisObjRes);
            }
            catch (Exception) 
            {
                ThisObjRes.Id = -1;
                ThisObjRes.result = "Failure";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }
        #endregion
    }
    /// <summary>
    /// Tow Model
    /// </summary>
    public class TowModel
    {

        /// <summary>
        /// Web API binds this model from the request body. SaveTow receives TowingId rather than
        /// TowId, and all the dates stay strings until the procedure handles them.
        /// </summary>
        public Nullable<int> TowId { get; set; }
        public string LicensePlate { get; set; }
        public Nullable<int> ReferenceId { get; set; }
        public Nullable<int> SystemId { get; set; }
        public string StorageStatus { get; set; }
        public string LicState { get; set; }
        public string Vin { get; set; }
        public Nullable<int> Year { get; set; }
        public string Make { get; set; }
        public string OtherMake { get; set; }
        public string Model { get; set; }
        public string OtherModel { get; set; }
        public string Style { get; set; }
        public string OtherStyle { get; set; }
        public string VehicleType { get; set; }
        public string OtherVehicleType { get; set; }
        public string StorageLot { get; set; }
        public string OtherStorageLot { get; set; }
        public string TowCompany { get; set; }
        public string RecordType { get; set; }
        public string TowedDate { get; set; }
        public string ReceivedDate { get; set; }
        public string ReleasedDate { get; set; }
        public Nullable<int> TowingId { get; set; }

    }

    //GET : tow/UpdateTowingStatus?TowingId={0}&Status={1}&SystemId={2}&Date={3}
}
