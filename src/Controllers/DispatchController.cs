/*
 * Web API endpoints for tow dispatch records. Each action opens its own DC_AIMSEntities context,
 * passes request fields to a stored procedure and turns the output parameters or result rows into
 * a response object. POST saves a dispatch and, when the Version setting is Prod, also sends
 * vehicle details to CADCall; Get reads dispatches back into TowDispatch objects. The mobile and
 * workflow actions save status changes, vehicle info and new tows. WTSaveNewTow also renders a
 * Code 39 barcode through CreateBarCode and stores the image bytes. The controller holds no
 * fields, so no state passes between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Configuration;
using System.Web.Http.Cors;
using RalbeRen.Models;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using System.Security.Claims;
using ValidateInputAttribute = System.Web.Mvc.ValidateInputAttribute;
using System.Web.Security;
using System.Web.Security.AntiXss;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
namespace RalbeRen.Controllers
{
    using Color = System.Drawing.Color;
    /// <summary>
    /// Every action builds its own entity context, so actions do not depend on each other and can
    /// be called in any order.
    /// </summary>
    public class DispatchController : ApiController
    {
        /// <summary>
        /// Saves a tow dispatch through FI_SaveDispatch and returns a DispatchStatus whose first
        /// value is the new AId, or 0 on failure. If the dispatch id text contains a screened
        /// character, the method does no work and returns null.
        /// </summary>
        [HttpPost]
        [ValidateInput(true)]
        public DispatchStatus POST([Required(AllowEmptyStrings = false)]TowDispatch td)
        {
            DispatchStatus objResp = null;
            string CallPdfUrl = string.Empty;
            try
            {
                // The dispatch id is HTML-encoded first, so a raw < or & becomes an entity such as
                // &lt;, whose & and ; still match the pattern below.
                string cleanInput = AntiXssEncoder.HtmlEncode(td.DispatchId.ToString(), false);
                Regex rx = new Regex(@"[<>{}\[\];\&]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                var AllMatchResults = rx.Matches(cleanInput);
                // Any match skips the save entirely and leaves objResp null, so the caller gets a
                // null body rather than a Failure status.
                if (AllMatchResults.Count == 0)
                {
                    DC_AIMSEntities db = new DC_AIMSEntities();

                    Nullable<int> year;
                    Nullable<int> make;
                    Nullable<int> model;
                    Nullable<int> color;
                    Nullable<int> Storage_Lot;

                    year = null;
                    make = null;
                    model = null;
                    color = null;
                    Storage_Lot = null;

                    // Zero in any of these lookup ids means nothing was chosen, and it is sent to
                    // the procedure as null. For example, Year 0 becomes null, while Year 2015
                    // passes through as 2015.
                    if (td.Year == 0)
                        year = null;
                    else
                        year = td.Year;

                    if (td.Make == 0)
                        make = null;
                    else
                        make = td.Make;

                    if (td.Model == 0)
                        model = null;
                    else
                        model = td.Model;

                    if (td.Color == 0)
                        color = null;
                    else
                        color = td.Color;

                    if (td.Storage_Lot == 0)
                        Storage_Lot = null;
                    else
                        Storage_Lot = td.Storage_Lot;

                    // These are output parameters that FI_SaveDispatch fills. AId decides success
                    // below, Towing_Id feeds the CAD call, and NewTCN and AssignedWreckerId go
                    // back in the response. Their values are only meaningful after the procedure
                    // has run.
                    ObjectParameter AId = new ObjectParameter("AId", typeof(Int32));
                    ObjectParameter Towing_Id = new ObjectParameter("Towing_Id", typeof(Int32));
                    ObjectParameter NewTCN = new ObjectParameter("NewTCN", typeof(string));
                    ObjectParameter AssignedWreckerId = new ObjectParameter("AssignedWreckerId", typeof(string));


                    // The call is positional, so the argument order must match the procedure
                    // import exactly. td.State appears in two slots, and the fixed values 0, 2,
                    // empty strings and nulls fill the slots that this endpoint does not take from
                    // the request.
                    db.FI_SaveDispatch(td.DispatchId, td.WreckerId, td.OperaterName, td.Tow_Reason_Id, td.Special_Event_Id,
                        td.Tag, td.State, td.Vin, year, make, model, color, 0, td.Tow_From, td.Tow_To, Storage_Lot,
                        td.Dispatch_Arrival_Date_Time, td.Dispatch_Depart_Date_Time, 0, td.UserId, td.UserId, null, null,
                        2, "", td.UnitNo, td.CraneType, td.RotationalType, "", td.ViolationInfo, td.Comments,
                        td.Towed_To_Location, td.State, td.Tcn, td.Operater_Id, td.TicketNum, td.WreckerUnitId,
                        td.TowedFromLat,
                        td.TowedFromLong,
                        td.Dispatch_Accept_Date_Time,
                        td.requestDateTime,
                        td.unit, td.officerName, td.officerBadge, td.wreckerypeId, td.towToId, td.towToOther, td.event_Id,
                        td.crash_Id, td.case_Id,
                        AId, Towing_Id, NewTCN, AssignedWreckerId);

                    // The CAD service is called only when the Version app setting is exactly Prod.
                    // Any other value, or a missing setting (Convert.ToString gives an empty
                    // string), skips the call and sets the text to success.
                    if (Convert.ToString(ConfigurationManager.AppSettings.Get("Version")) == "Prod")
                    {
                        CADCall caD = new CADCall();
                        // Unlike the procedure call, these vehicle details use the raw request
                        // ids, so a 0 make or color is sent as 0 rather than null, and Tcn is
                        // always null.
                        VehicleDetails v = new VehicleDetails();
                        v.ColorId = td.Color;
                        v.LicenseStateId = td.State;
                        v.MakeId = td.Make;
                        v.ModelId = td.Model;
                        v.StorageId = td.Storage_Lot;
                        v.Tag = td.Tag;
                        v.Tcn = null;
                        v.TowedFrom = td.Tow_From;
                        v.Vin = td.Vin;
                        v.Year = Convert.ToString(td.Year);
                        v.UserId = td.Operater_Id;
                        // Links the CAD record to the towing row that FI_SaveDispatch has just
                        // created, so this block must run after that call.
                        v.TowingId = Convert.ToInt32(Towing_Id.Value);

                        CallPdfUrl = caD.CADServiceCall(v, true);
                    }
                    else
                    {
                        CallPdfUrl = "success";
                    }
                    objResp = new DispatchStatus(1, CallPdfUrl, 0,"",0);
                    // The returned status depends only on AId. A positive value yields Success
                    // with the towing id, the new TCN and the assigned wrecker id; any other value
                    // yields Failure with zeros.
                    if (Convert.ToInt32(AId.Value) > 0)
                        objResp = new DispatchStatus(Convert.ToInt32(AId.Value),"Success", Convert.ToInt32(Towing_Id.Value), Convert.ToString(NewTCN.Value), Convert.ToInt32(AssignedWreckerId.Value));
                    else
                        objResp = new DispatchStatus(0, "Failure", 0, "", 0);

                }
            }
            catch (Exception ex)
            {
                // Any exception, from the database or from the CAD call, becomes the same Failure
                // status as a non-positive AId.
                objResp = new DispatchStatus(0, "Failure", 0, "", 0);
            }

            return objResp;
        }

        /// <summary>
        /// Returns the dispatches from FI_SP_Select_Dispatch for the given id and user, one
        /// TowDispatch per row. Null numeric columns become 0, so callers cannot tell a missing
        /// value from an id of 0.
        /// </summary>
        public IEnumerable<TowDispatch> Get(int id, int UserId)
        {
            List<TowDispatch> objReq = new List<TowDispatch>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                // ToList runs the procedure and reads every row before any mapping starts.
                List<SP_Select_Dispatch_Result> objt = db.FI_SP_Select_Dispatch(id, UserId).ToList<SP_Select_Dispatch_Result>();

                if (objt.Count > 0)
                {
                    foreach (SP_Select_Dispatch_Result data in objt)
                    {
                        TowDispatch objDispatch = new TowDispatch();

                        objDispatch.DispatchId = data.Dispatch_Id;
                        objDispatch.OperaterName = data.Operater_Name;
                        // Convert.ToInt32 turns a null reason or event id into 0, the same result
                        // as the explicit null checks below.
                        objDispatch.Tow_Reason_Id = Convert.ToInt32(data.Tow_Reason_Id);
                        objDispatch.Special_Event_Id = Convert.ToInt32(data.Special_Event_Id);
                        objDispatch.Tag = data.Tag_No;
                        objDispatch.Vin = data.Vin_Num;
                        objDispatch.Year = (data.Year == null) ? 0 : Convert.ToInt32(data.Year);
                        objDispatch.Make = (data.Make == null) ? 0 : Convert.ToInt32(data.Make);
                        objDispatch.Model = (data.Model == null) ? 0 : Convert.ToInt32(data.Model);
                        objDispatch.Color = (data.Color == null) ? 0 : Convert.ToInt32(data.Color);
                        objDispatch.Tow_From = data.Tow_From;
                        objDispatch.Tow_To = data.Tow_To;
                        objDispatch.Storage_Lot = data.Storage_Lot_Id;

                        // The arrival time comes back as text and is parsed only when it is
                        // neither null nor empty, because Convert.ToDateTime throws on empty text.
                        // Text that does not parse still throws.
                        if ((data.Dispatch_Arrival_Date_Time != "") && (data.Dispatch_Arrival_Date_Time != null))
                        {
                            objDispatch.Dispatch_Arrival_Date_Time = Convert.ToDateTime(data.Dispatch_Arrival_Date_Time.ToString());
                        }
                        if (data.Dispatch_Depart_Date_Time != null)
                        {
                            objDispatch.Dispatch_Depart_Date_Time = data.Dispatch_Depart_Date_Time;
                        }
                        // Convert.ToInt32 gives 0 for a null creator.
                        objDispatch.UserId = Convert.ToInt32(data.Created_By);
                        objDispatch.Dispatch_Type = data.Dispatch_Type_Id.Value;
                        // UnitNo and UnitId below are both filled from WreckerUnitId.
                        objDispatch.UnitNo = (data.WreckerUnitId == null) ? 0 : Convert.ToInt32(data.WreckerUnitId);
                        objDispatch.CraneType = (data.Crane_Type_Id == null) ? 0 : Convert.ToInt32(data.Crane_Type_Id);
                        objDispatch.ViolationInfo = data.Violation_Info;
                        objDispatch.Comments = data.Comments;
                        objDispatch.State = (data.License_State == null) ? 0 : Convert.ToInt32(data.License_State);
                        objDispatch.Towed_To_Location = data.Tow_To;
                        objDispatch.Tcn = data.TCN;
                        objDispatch.Operater_Id = (data.Crane_Operater_Id == null) ? 0 : Convert.ToInt32(data.Crane_Operater_Id);
                        objDispatch.TicketNum = data.TicketNumber;
                        objDispatch.UnitId = (data.WreckerUnitId == null) ? 0 : Convert.ToInt32(data.WreckerUnitId);
                        objDispatch.TowCompanyName = data.Wrecker_Name;
                        objDispatch.TowReason = data.TowReason;
                        objDispatch.TowingId = Convert.ToInt32(data.Towing_Id);
                        if (data.AcceptDateTime != null)
                        {
                            objDispatch.Dispatch_Accept_Date_Time = data.AcceptDateTime;
                        }
                        // Only R maps to 0. M, any other value and null all map to -2.
                        if (data.TowRotationType == "M")
                            objDispatch.RotationalType = -2;
                        else if (data.TowRotationType == "R")
                            objDispatch.RotationalType = 0;
                        else
                            objDispatch.RotationalType = -2;
                        objDispatch.requestDateTime = data.RequestDateTime;
                        objDispatch.unit = data.Unit;
                        objDispatch.officerName = data.Officer_Name;
                        objDispatch.officerBadge = data.OfficerBadge;
                        objDispatch.wreckerypeId = data.WreckerTypeId;
                        objDispatch.towToId = data.TowedTo;
                        objDispatch.towToOther = data.TowedToOtherLoc;
                        objDispatch.Created_Date = Convert.ToString(data.Created_Date);
                        objDispatch.StatusId = data.StatusId;
                        objDispatch.UserName = data.UserName;
                        objDispatch.event_Id = data.Event_Id;
                        objDispatch.crash_Id = data.Crash_Id;
                        objDispatch.case_Id = data.Case_Id;

                        objReq.Add(objDispatch);

                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the partial list is cleared and the exception is rethrown, so this
                // action, unlike the mobile ones, surfaces database errors to the Web API
                // pipeline.
                objReq.Clear();
                throw;
            }
            return objReq;
        }

        /// <summary>
        /// Lists rejection reasons as id and text pairs. There is no try block, so a database error
        /// propagates to the caller.
        /// </summary>
        public List<MasterData> GetRejectionReason()
        {
            List<MasterData> objReq = new List<MasterData>();
            DC_AIMSEntities db = new DC_AIMSEntities();
            foreach (GetRejectionReason_Result obj in db.GetRejectionReason())
                objReq.Add(new MasterData(obj.Id, obj.Reason));
            return objReq;
        }

        #region Mobile Dispatch API

        /// <summary>
        /// Records a status change for a dispatch. The reply is HTTP 200 in both outcomes:
        /// ErrorLine 0 with Success, or -1 with Failure, and no exception detail is returned.
        /// </summary>
        [Route("api/Dispatch/SaveDispatchStatus")]
        [HttpPost]
        [Authorize]
        [ValidateInput(true)]
        public HttpResponseMessage SaveDispatchStatus([Required(AllowEmptyStrings = false)]SaveDispatchStatus ds)
        {
            HttpResponseMessage objResp = new HttpResponseMessage();
            Models.MessageResponse objMsg = new Models.MessageResponse();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                db.SaveDispatchStatus(ds.dispatchId, ds.statusId, ds.date, ds.ModifiedBy);

                objMsg.ErrorLine = 0;
                objMsg.ErrorMessage = "Success";
                objResp = Request.CreateResponse(HttpStatusCode.OK, objMsg);
            }
            catch (Exception ex)
            {
                objMsg.ErrorLine = -1;
                objMsg.ErrorMessage = "Failure";
                objResp = Request.CreateResponse(HttpStatusCode.OK, objMsg);
            }
            return objResp;
        }

        /// <summary>
        /// Returns the accepted, arrival, departure and request times for one dispatch; a null id
        /// is passed to the procedure as it is. Errors are swallowed and give an empty list, which
        /// looks the same as a dispatch with no timing rows.
        /// </summary>
        [Route("api/Dispatch/GetDispatchTimings")]
        [HttpGet]
        [Authorize]
        [ValidateInput(true)]
        public IEnumerable<Models.DispatchTimings> GetDispatchTimings([Required(AllowEmptyStrings = false)]int? dispatchId)
        {
            List<Models.DispatchTimings> objReq = new List<Models.DispatchTimings>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();

                ObjectResult<GetDispatchTimings_Result> result = db.GetDispatchTimings(dispatchId);

                foreach (GetDispatchTimings_Result obj in result)
                {
                    objReq.Add(new Models.DispatchTimings(obj.AcceptedDate, obj.ArrivalDate, obj.DepartureDate, obj.RequestDate));
                }
            }
            catch (Exception ex)
            {
                objReq.Clear();
            }
            return objReq;
        }

        /// <summary>
        /// Lists wrecker types as id and description. On any error the list is cleared and returned
        /// empty.
        /// </summary>
        [Route("api/Dispatch/GetWreckerType")]
        [HttpGet]
        [Authorize]
        [ValidateInput(true)]
        public IEnumerable<Models.GetWreckerType> GetWreckerType()
        {
            List<Models.GetWreckerType> objReq = new List<Models.GetWreckerType>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                ObjectResult<GetWreckerType_Result> result = db.GetWreckerType();

                foreach (GetWreckerType_Result obj in result)
                {
                    objReq.Add(new Models.GetWreckerType(obj.WreckerTypeId, obj.Description));
                }
            }
            catch (Exception ex)
            {
                objReq.Clear();
            }
            return objReq;
        }

        /// <summary>
        /// Lists tow-to destinations in the same way as GetWreckerType, returning an empty list on
        /// error.
        /// </summary>
        [Route("api/Dispatch/GetTowedTo")]
        [HttpGet]
        [Authorize]
        [ValidateInput(true)]
        public IEnumerable<Models.GetTowedTo> GetTowedTo()
        {
            List<Models.GetTowedTo> objReq = new List<Models.GetTowedTo>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                ObjectResult<GetTowedTo_Result> result = db.GetTowedTo();

                foreach (GetTowedTo_Result obj in result)
                {
                    objReq.Add(new Models.GetTowedTo(obj.TowedToId, obj.Description));
                }
            }
            catch (Exception ex)
            {
                objReq.Clear();
            }
            return objReq;
        }

        /// <summary>
        /// Saves a status for a tow, identified by TCN and external id, through
        /// SPSaveDispatchStatus. The output parameters are copied into the reply only when the
        /// status is 5; for other statuses those fields stay null.
        /// </summary>
        [Route("api/Request/SaveDispatchStatus")]
        [HttpPost]
        [Authorize]
        public HttpResponseMessage SaveDispatchStatus(DispatchStatusObj objd)
        {
            DispatchRejectResponse obj = new DispatchRejectResponse();

            try
            {
                DC_AIMSEntities obRequest = new DC_AIMSEntities();

                ObjectParameter Wrecker = new ObjectParameter("Wrecker", typeof(string));
                ObjectParameter AgencyOut = new ObjectParameter("AgencyOut", typeof(string));
                ObjectParameter TCGuid = new ObjectParameter("TCGuid", typeof(string));
                ObjectParameter SLGuid = new ObjectParameter("SLGuid", typeof(string));
                ObjectParameter RecordId = new ObjectParameter("RecordId", typeof(string));
                ObjectParameter TowedFrom = new ObjectParameter("TowedFrom", typeof(string));
                ObjectParameter Phone = new ObjectParameter("Phone", typeof(string));

                obRequest.SPSaveDispatchStatus(objd.TCN, objd.Status, objd.RejectionReason, objd.ExternalId, Wrecker, AgencyOut, TCGuid, SLGuid, RecordId, TowedFrom, Phone);
                // Status is echoed from the request, not read back from the database, so the 5
                // check below tests the value the caller sent.
                obj.Status = objd.Status.ToString();
                obj.result = "Success.";
                if (obj.Status == "5")
                {
                    obj.TowCompany = Wrecker.Value.ToString();
                    // Convert.ToString turns a null output value into an empty string.
                    obj.Agency = Convert.ToString(AgencyOut.Value);
                    obj.TCGuid = Convert.ToString(TCGuid.Value);
                    obj.SLGuid = Convert.ToString(SLGuid.Value);
                    obj.RecordId = Convert.ToString(RecordId.Value);
                    obj.TowedFrom = Convert.ToString(TowedFrom.Value);
                    obj.Phone = Convert.ToString(Phone.Value);
                }
                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }
            catch (Exception ex)
            {
                // Failure is still HTTP 200, with Status 0 and the exception message as the result
                // text.
                obj.Status = "0";
                obj.result = ex.Message.ToString();
                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }

        }

        /// <summary>
        /// Updates the dispatch status for an agency guid with the given date. Success returns Id 1
        /// and Success; any error returns HTTP 500 with a fixed message and no detail.
        /// </summary>
        [HttpPost]
        [ValidateInput(true)]
        [Route("Dispatch/SaveDispatchStatusByRecord")]
        public System.Net.Http.HttpResponseMessage SaveDispatchStatusByRecord(TowDispatchStatusObj objTowCompany)
        {
            DC_AIMSEntities obRequest = new DC_AIMSEntities();
            Response obj = new Response();
            try
            {
                obRequest.SaveDispatchStatusByRecord(objTowCompany.AgencyGuid, objTowCompany.StatusId, objTowCompany.Date);

                obj.Id = 1;
                obj.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }

            catch (Exception ex)
            {
                return Request.CreateResponse<string>(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }


        /// <summary>
        /// Saves vehicle details against a record number. On success the reply is the fixed Id 1
        /// and Success; on error it is HTTP 500 with the integer -1 as the body.
        /// </summary>
        [Route("api/Dispatch/SaveVehicleInfoDispatch")]
        [HttpPost]
        [Authorize]
        public HttpResponseMessage SaveVehicleInfoDispatch(VehicleInfoDispatchModel objVehInfo)
        {
            try
            {
                DC_AIMSEntities obRequest = new DC_AIMSEntities();
                Response obj = new Response();
                ObjectParameter RequestId = new ObjectParameter("RequestId", typeof(int));
                obRequest.SaveVehicleInfoDispatch(objVehInfo.RecordNum, objVehInfo.LicensePlate, objVehInfo.Vin, objVehInfo.State,
                    objVehInfo.Make, objVehInfo.OtherMake, objVehInfo.Model, objVehInfo.OtherModel, objVehInfo.Year,
                    objVehInfo.TopColor, objVehInfo.SecondColor, objVehInfo.TowCompany, RequestId);

                obj.Id = 1;
                obj.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, obj);
            }
            catch (Exception ex)
            {
                return Request.CreateResponse<int>(HttpStatusCode.InternalServerError, -1);
            }
        }
        #endregion

        #region Workflow Integration

        /// <summary>
        /// Creates a tow from a workflow request, passing names rather than ids to SaveDispatchTow.
        /// A positive TowingId output returns the dispatch record id, towing id and tow guid;
        /// otherwise record id 0 and towing id -1 signal failure, with Failure or the exception
        /// message as the text.
        /// </summary>
        [HttpPost]
        [ValidateInput(true)]
        [Route("Dispatch/SaveNewTow")]
        public SaveNewTowResponse SaveNewTow(NewTow newTow)
        {
            SaveNewTowResponse objResp = null;
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();

                ObjectParameter DispatchRecordId = new ObjectParameter("DispatchRecordId", typeof(string));
                ObjectParameter TowingId = new ObjectParameter("TowingId", typeof(int));
                ObjectParameter TowGUID = new ObjectParameter("TowGUID", typeof(string));
                int result = db.SaveDispatchTow(newTow.TowCompanyRecordId, newTow.DispatchStatusId, newTow.TowCompanyName, newTow.TowReasonName,
                    newTow.TowLocationTypeName, newTow.WreckerTypeName, newTow.TowedFromLocation, newTow.TowedToName, newTow.ImpoundLotName, newTow.TowedToOtherLoc, newTow.UserName,
                    newTow.UserFirstName, newTow.UserLastName, newTow.UnitNum, newTow.EventNum, newTow.CrashNum, newTow.CaseNum, newTow.OfficerName, newTow.OfficerBadge,
                    newTow.LicensePlate, newTow.VIN, newTow.MakeName, newTow.ModelName, newTow.UnknownMake, newTow.UnknownModel, newTow.TopColorName, newTow.SecondColorName, newTow.TowedFromLat,
                    newTow.TowedFromLong, newTow.DispatchArrivalDateTime, newTow.DispatchDepartDateTime, newTow.AcceptDate, newTow.CreatedDate, newTow.DeleteFlag, newTow.Year,
                    newTow.LicenseStateName, newTow.StateLicNum, newTow.VSFNum, newTow.InitiatedBy, newTow.AgencyName, newTow.TowedToLat, newTow.TowedToLong,
                    newTow.RequesterName, newTow.RequesterEmail, newTow.RequesterPh, newTow.ZoneName, newTow.ExternalId, DispatchRecordId, TowingId,TowGUID);


                if (Convert.ToInt32(TowingId.Value) > 0)
                {
                    objResp = new SaveNewTowResponse(Convert.ToString(DispatchRecordId.Value), Convert.ToInt32(TowingId.Value), "Success", Convert.ToString(TowGUID.Value));
                }
                else
                {
                    objResp = new SaveNewTowResponse("0", -1, "Failure", "");
                }
            }
            catch (Exception ex)
            {
                objResp = new SaveNewTowResponse("0", -1, ex.Message,"");
            }
            return objResp;
        }


        /// <summary>
        /// Saves towing details from the workflow side through WTSaveTowingDetails and succeeds
        /// when the towId output is positive. After a success it also stores a barcode image of the
        /// returned record id, and that step cannot turn the response into a failure.
        /// </summary>
        [HttpPost]
        [ValidateInput(true)]
        [Route("Dispatch/WTSaveNewTow")]
        public WTSaveNewTowResponse WTSaveNewTow(WTNewTow newTow)
        {
            WTSaveNewTowResponse objResp = null;
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();

                ObjectParameter towId = new ObjectParameter("towId", typeof(int));
                ObjectParameter RecordId = new ObjectParameter("RecordId", typeof(string));
                int result = db.WTSaveTowingDetails(newTow.TowingId, newTow.StorageStatusId, newTow.VehicleTypeName, newTow.RecordId, newTow.ExternalId,
                    newTow.OfficerName, newTow.UnitNum, newTow.Vin, newTow.LicensePlate, newTow.StateName, newTow.RegistrationYear, newTow.RegistrationMonth,
                    newTow.Year, newTow.MakeName, newTow.ModelName, newTow.TopColorName, newTow.SecondColorName, newTow.IsStolen, newTow.KeysInVehicle, newTow.Mileage,
                    newTow.UserName, newTow.UserFirstName, newTow.UserLastName, newTow.TowedFromAddress, newTow.OtherStorage, newTow.StorageLotName,
                    newTow.Officer_Badge, newTow.TowTypeName, newTow.TowReasonName, newTow.TowCompanyName, newTow.DriverFirstName,
                    newTow.DriverLastName, newTow.StyleName, newTow.TowedFromLat, newTow.TowedFromLong, newTow.TowedLocationTypeName,
                    newTow.OfficerBadge, newTow.WreckerTypeName, newTow.TowedToName, newTow.TowedToOtherLoc,
                    newTow.EventNum, newTow.CrashNum, newTow.CaseNum, newTow.WreckerInvoiceNum, newTow.UnknownMake, newTow.UnknownModel, newTow.KeysInVeh, newTow.VehicleTowedDateTime, newTow.DeliveryArrivalDateTime,
                    newTow.DeliveryDepartureDateTime, newTow.AcceptDateTime, newTow.VehicleReceivedDateTime, newTow.StateLicNum, newTow.VSFNum, newTow.ExtraLaborFee,
                    newTow.ExtraDistanceFee, newTow.IsMileageExceeds, newTow.IsNotActualMileage, newTow.IsSalvage, newTow.IsNonRepairable, newTow.IsFloodDamaged, newTow.NotificationDateTime,
                   newTow.NoPlate, newTow.NoVin, newTow.TowTruckLicensePlate, newTow.Space, newTow.City,newTow.State,newTow.Zip,newTow.WTGUID, towId, RecordId);

                // Read once here so that the barcode text, the file name and the stored image all
                // use the same record id.
                string taimsRecordId = Convert.ToString(RecordId.Value);
                if (Convert.ToInt32(towId.Value) > 0)
                {
                    objResp = new WTSaveNewTowResponse(Convert.ToString(RecordId.Value), Convert.ToInt32(towId.Value), "Success");

                    // The barcode steps run in order: render, save as a GIF in the BarcodePath
                    // folder, read the file back as bytes, store them against the tow id, then
                    // delete the file. The file must exist until it has been read, and an error at
                    // any step is swallowed.
                    try
                    {
                        string physicalPath = string.Empty;
                        string folderPath = string.Empty; ;
                        folderPath = ConfigurationManager.AppSettings["BarcodePath"];
                        // MapPath turns the virtual folder from config into a disk path. The file
                        // is named after the record id, so saves with the same record id use the
                        // same file.
                        physicalPath = System.Web.Hosting.HostingEnvironment.MapPath(folderPath);
                        // The asterisks are the Code 39 start and stop characters; for example,
                        // record id A123 is drawn as *A123*.
                        Bitmap BarcodeImg = CreateBarCode("*" + taimsRecordId + "*");
                        BarcodeImg.Save(physicalPath + "/" + taimsRecordId + ".gif", ImageFormat.Gif);
                        byte[] bt = System.IO.File.ReadAllBytes(@physicalPath + "/" + taimsRecordId + ".gif");
                        DC_AIMSEntities dtdb = new DC_AIMSEntities();
                        dtdb.Save_TCNBarCode(Convert.ToInt32(towId.Value), bt);
                        System.IO.File.Delete(@physicalPath + "/" + taimsRecordId + ".gif");
                    }
                    catch (Exception ex)
                    { }
                }
                else
                {
                    objResp = new WTSaveNewTowResponse("0", -1, "Failure");
                }
            }
            catch (Exception ex)
            {
                // An exception before the barcode step, including one raised while reading the
                // outputs, returns its message as the status text with record id 0 and id -1.
                objResp = new WTSaveNewTowResponse("0", -1, ex.Message);
            }
            return objResp;
        }

        /// <summary>
        /// Draws the text in the Free 3 of 9 font at 60 points, black on white, and returns a
        /// bitmap of the measured text size that the caller owns. If that font is not installed,
        /// GDI+ substitutes a default font and the image shows plain text rather than bars.
        /// </summary>
        private Bitmap CreateBarCode(String TCN)
        {
            // This 1x1 bitmap exists only to get a Graphics object for MeasureString; the real
            // bitmap is created at the measured size below.
            Bitmap objBitmap = new Bitmap(1, 1);
            Font objFont = new System.Drawing.Font("Free 3 of 9", 60, FontStyle.Regular, GraphicsUnit.Point);
            Graphics objGraphicsform = Graphics.FromImage(objBitmap); ;
            SizeF objSize = objGraphicsform.MeasureString(TCN, objFont);
            // ToSize truncates the measured size to whole pixels, so a width of 200.7 becomes 200.
            objBitmap = new Bitmap(objBitmap, objSize.ToSize());
            objGraphicsform = Graphics.FromImage(objBitmap);
            objGraphicsform.Clear(Color.White);
            // Single-bit-per-pixel rendering draws without anti-aliasing, so bar edges stay pure
            // black or white for scanners.
            objGraphicsform.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
            objGraphicsform.DrawString(TCN, objFont, new SolidBrush(Color.Black), 0, 0);
            // Flush completes pending drawing before the Graphics object is disposed; the bitmap
            // outlives it.
            objGraphicsform.Flush();
            objFont.Dispose();
            objGraphicsform.Dispose();
            return objBitmap;
        }
        #endregion
    }
}
