/*
 * Accepts a tow record posted as JSON, checks it, turns its text fields into lookup ids and saves
 * a dispatch, then, only when the "Version" app setting is "Prod", sends the vehicle to a CAD call
 * that returns a TCN. The raw payload is logged and written by SaveTowModuleDataLog before any
 * check, so rejected requests are also stored. An empty mandatory field returns 400 at once.
 * Lookup and parse failures are collected and returned together as 406. A valid record is saved
 * through SP_TowModule_Save_Dispatch, whose AId output feeds the CAD call. PrintCSV formats the
 * list of valid values for one of the error texts.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Cors;
using log4net;
using System.Data.SqlClient;
using Dapper;
using RalbeRen.Authorization;
using System.Security.Cryptography;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    public class TowModuleController : ApiController
    {
        /// <summary>
        /// Used by todlms for the incoming payload, validation failures, the CAD-off message and
        /// exceptions.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(TowModuleController));
        // GET api/<controller>
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET api/<controller>/5
        public string Get(int id)
        {
            return "value";
        }

        // PUT api/<controller>/5
        public void Put(int id, [FromBody]string value)
        {
        }
       
        // DELETE api/<controller>/5
        public void Delete(int id)
        {
        }
        
        /// <summary>
        /// Possible replies, each carrying a MessageResp: 400 for empty mandatory fields, 406 for
        /// failed lookups or parses, 201 when the CAD call succeeds, 409 when the CAD call fails or
        /// CAD is switched off, and 500 for any exception. Outside "Prod" this method never returns
        /// 201, even though the dispatch is saved.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage todlms(TowModuleTow tmt)
        {
            // Every branch that reaches the final return assigns this, either here or inside the
            // catch.
            HttpResponseMessage response = new HttpResponseMessage();
            MessageResp resp = new MessageResp();
            // Set only through the out parameter of CADCall; in every other reply resp.TCN is left
            // empty.
            string TCN = string.Empty;
            try
            {
                // If the body did not bind and tmt is null, this call throws, and the catch turns
                // it into a 500 reply.
                log.Error("Message from TowModule: " + tmt.ToString());
                // Collects the names of empty mandatory fields, each followed by a comma; for
                // example, an empty Make and Color give "Make,Color,".
                string errors = string.Empty;
                
                if (string.IsNullOrEmpty(tmt.Id))
                    errors += "Id,";
                if (string.IsNullOrEmpty(tmt.TowType))
                    errors += "TowType,";
                if (string.IsNullOrEmpty(tmt.TowTruckId))
                    errors += "TowTruckId,";
                if (string.IsNullOrEmpty(tmt.TowReason))
                    errors += "TowReason,";
                if (string.IsNullOrEmpty(tmt.Make))
                    errors += "Make,";
                if (string.IsNullOrEmpty(tmt.Color))
                    errors += "Color,";
                if (string.IsNullOrEmpty(tmt.TowFromLocation))
                    errors += "TowFromLocation,";
                if (string.IsNullOrEmpty(tmt.TowTruckType))
                    errors += "TowTruckType,";
                if (string.IsNullOrEmpty(tmt.TowTruckOperatorName))
                    errors += "TowTruckOperatorName,";


                // This context is used only for the data log save; lookups and the dispatch save
                // use dispatchContext further down.
                DC_AIMSEntities dc_aims = new DC_AIMSEntities();

                
                // Copies every incoming field exactly as received; dates and numbers are still
                // strings at this point and are parsed only later.
                TowModuleDataLog dataLog = new TowModuleDataLog();
                dataLog.TowModuleDataId = tmt.Id;
                dataLog.ArrivalOnSceneDateTime = tmt.ArrivalOnSceneDateTime;
                dataLog.Color = tmt.Color;
                dataLog.CreateDateTimeFromT = tmt.CreateDateTime;
                dataLog.CreatedDate = DateTime.Now;
                dataLog.DepartureFromSceneDateTime = tmt.DepartureFromSceneDateTime;
                dataLog.LicensePlate = tmt.LicensePlate;
                dataLog.LicensePlateState = tmt.LicensePlateState;
                dataLog.Make = tmt.Make;
                dataLog.Model = tmt.Model;
                dataLog.Notes = tmt.Notes;
                dataLog.TicketNum = tmt.TicketNum;
                dataLog.TowCompany = tmt.TowCompany;
                dataLog.TowCompanyAddr = tmt.TowCompanyAddr;
                dataLog.TowEventComments = tmt.TowEventComments;
                dataLog.TowEventType = tmt.TowEventType;
                dataLog.TowFromLocation = tmt.TowFromLocation;
                dataLog.TowFromLocationGPS = tmt.TowFromLocationGPS;
                dataLog.TowReason = tmt.TowReason;
                dataLog.TowToDateTime = tmt.TowToDateTime;
                dataLog.TowToLocation = tmt.TowToLocation;
                dataLog.TowToLocationGPS = tmt.TowToLocationGPS;
                dataLog.TowTruckId = tmt.TowTruckId;
                dataLog.TowTruckOperatorName = tmt.TowTruckOperatorName;
                dataLog.TowTruckType = tmt.TowTruckType;
                dataLog.TowType = tmt.TowType;
                dataLog.VIN = tmt.VIN;
                dataLog.ViolationDesc = tmt.ViolationDesc;
                dataLog.Year = tmt.Year;

                // Runs before the mandatory check is acted on, so every request, valid or not,
                // produces a log row stamped with the server time.
                dc_aims.SaveTowModuleDataLog(DateTime.Now, dataLog.TowModuleDataId, dataLog.TowEventType, dataLog.TowType, dataLog.TowTruckId, dataLog.TicketNum, dataLog.ViolationDesc, dataLog.TowEventComments, dataLog.TowReason, dataLog.VIN, dataLog.LicensePlate, dataLog.LicensePlateState, dataLog.Make, dataLog.Color, dataLog.Model, dataLog.Year, dataLog.TowFromLocation, dataLog.TowFromLocationGPS, dataLog.TowTruckType, dataLog.TowTruckOperatorName, dataLog.TowCompany, dataLog.TowCompanyAddr, dataLog.TowToLocation, dataLog.TowToLocationGPS, dataLog.ArrivalOnSceneDateTime, dataLog.DepartureFromSceneDateTime, dataLog.TowToDateTime, dataLog.Notes,dataLog.CreateDateTimeFromT,string.Empty,string.Empty);

                // Example: with only TowReason empty, the reply is 400 with "Empty Mandatory
                // Fields: TowReason," and no lookup runs.
                if (!string.IsNullOrEmpty(errors))
                {
                    resp.response = "Empty Mandatory Fields: " + errors;
                    resp.TCN = string.Empty;
                    resp.code = (int)ResponseCodes.Empty_Mandatory_Fields;
                    dataLog.Result = resp.response;
                    return response = Request.CreateResponse(HttpStatusCode.BadRequest, resp);
                }

                // From here on, failures do not return straight away. Each one appends to
                // resp.response and overwrites resp.code, so when several fail, the text lists all
                // of them but the code is that of the last failing check in the order below.
                bool hasErrors = false;
                int? towId = null;

                // Id is already known to be non-empty here. It must parse as an int; for example,
                // "12a" fails and marks the request invalid.
                if (!string.IsNullOrEmpty(tmt.Id))
                {
                    int towIdInt = 0;
                    if (int.TryParse(tmt.Id, out towIdInt))
                    {
                        towId = towIdInt;
                    }
                    else
                    {
                        hasErrors = true;
                        resp.code = (int)ResponseCodes.Invalid_TowModuleId;
                        resp.response += " Invalid TowModuleId.";
                    }
                }

                string tagState = tmt.LicensePlateState;
                int? tagStateId = null;
                // License plate state is optional. When given, it must equal a StateName from
                // StatesController.Get(1) exactly, including case, unlike the case-insensitive
                // lookups that follow.
                if (!string.IsNullOrEmpty(tagState))
                {
                    StatesController statesController = new StatesController();
                    var stateLst = statesController.Get(1);
                    var state = stateLst.FirstOrDefault(stateval => stateval.StateName == tmt.LicensePlateState);
                    if (state == null)
                    {
                        hasErrors = true;
                        resp.code = (int)ResponseCodes.Invalid_License_Plate_State;
                        resp.response += " Invalid State of License Plate.";
                    }
                    else
                    {
                        tagStateId = state.StateId;
                    }
                }
                else
                {
                    tagStateId = null;
                }

                int? carColorId = null;
                    // An unknown colour is not an error: carColorId simply stays null. The match
                    // lowercases both sides, so "RED" matches "Red".
                    ColorController colors = new ColorController();
                    var colorst = colors.GET();
                    var col = colorst.FirstOrDefault(val => val.Description.ToLower() == tmt.Color.ToLower());
                    if (col != null)
                        carColorId = col.Color_Id;
                
            int? carMake = null;
            int? carModel = null;
                // Make is compared case-insensitively with the make descriptions; no match marks
                // the request invalid and leaves carMake null.
                if (!string.IsNullOrEmpty(tmt.Make))
                {
                    MakeController makeController = new MakeController();

                    var makesLst = makeController.GET();
                    var make = makesLst.FirstOrDefault(val => val.Description.ToLower() == tmt.Make.ToLower());
                    if (make == null)
                    {
                        hasErrors = true;
                        resp.code = (int)ResponseCodes.Invalid_Make;
                        resp.response += " Invalid Make of Vehicle. ";
                    }
                    else
                        carMake = make.Make_Id;
                }
                else
                    carMake = null;

                // Runs only while no earlier check has failed, so carMake is a resolved id when
                // the model list is fetched for it. Model itself is optional.
                if (!hasErrors && !string.IsNullOrEmpty(tmt.Make) && !string.IsNullOrEmpty(tmt.Model))
                {
                    ModelController modelController = new ModelController();
                    var modelsLst = modelController.GET(carMake);
                    var model = modelsLst.FirstOrDefault(val => val.Description.ToLower() == tmt.Model.ToLower());
                    if (model == null)
                    {
                        hasErrors = true;
                        resp.code = (int)ResponseCodes.Invalid_Model;
                        resp.response += " Invalid Model of Vehicle for the Make: ";
                    }
                    else
                        carModel = model.Model_Id;
                }
                else
                    carModel = null;


                //Vehicle Year is an optional field in SOLDAREX, so we are checking whether the tmt contains Year or not.
                int year = 0;
                // Year is optional but must parse as an int when present; for example, "2015"
                // gives 2015, while "15a" records an error that quotes the value.
                int? carYear = null;
                if (!string.IsNullOrEmpty(tmt.Year))
                {
                    if (!int.TryParse(tmt.Year, out year))
                    {
                        carYear = null ;
                        hasErrors = true;
                        resp.code = (int)ResponseCodes.Invalid_Year;
                        resp.response += " Invalid Year: " + tmt.Year;
                    }
                    else
                        carYear = year;
                }
                else
                    carYear = null;

                //Tow Reason
                int? towReasonId = null;
                if (!string.IsNullOrEmpty(tmt.TowReason))
                {
                    TowingReasonsController reasonsController = new TowingReasonsController();
                    var towReasonsLst = reasonsController.GET();
                    // Reasons are matched on TowModuleCode rather than on a description, and
                    // reasons without a code are skipped.
                    var reason = towReasonsLst.FirstOrDefault(val => val.TowModuleCode != null && val.TowModuleCode.ToLower() == tmt.TowReason.ToLower());
                    if (reason == null)
                    {
                        hasErrors = true;
                        resp.response += " Invalid TowingReason. TowingReason List: ";
                        resp.code = (int)ResponseCodes.Invalid_TowReason;
                    }
                    else
                    {
                        towReasonId = reason.Tow_Reason_Id;
                    }
                }
                else
                    towReasonId = null;

                //tow truck type
                int? craneType = null;
                if (!string.IsNullOrEmpty(tmt.TowTruckType))
                {
                    CraneTypeController craneTypes = new CraneTypeController();
                    var craneTypesLst = craneTypes.Get();
                    // On a miss, the error text lists every crane type through PrintCSV, so the
                    // caller sees the accepted values.
                    var craneType2 = craneTypesLst.FirstOrDefault(val => val.Description.ToLower() == tmt.TowTruckType.ToLower());
                    if (craneType2 == null)
                    {
                        hasErrors = true;
                        resp.response += " Invalid Tow Truck Type. List: " + PrintCSV(craneTypesLst);
                        resp.code = (int)ResponseCodes.Invalid_Tow_Truck_Type;
                    }
                    else
                        craneType = craneType2.CraneTypeId;
                }
                else
                    craneType = null;

                //tow truck operator
                int? craneOperatorId = null;
                if (!string.IsNullOrEmpty(tmt.TowTruckOperatorName))
                {
                    CraneOperatersController operatorsController = new CraneOperatersController();
                    var craneOperatorsLst = operatorsController.GET(7);
                    // The operator name is compared case-insensitively with UserFLName in the list
                    // returned by GET(7); the match supplies the UserId that the CAD call needs
                    // later.
                    var craneOperator = craneOperatorsLst.FirstOrDefault(val => val.UserFLName.ToLower() == tmt.TowTruckOperatorName.ToLower());
                    if (craneOperator == null)
                    {
                        hasErrors = true;
                        resp.response += " Invalid TowTruckOperatorName.";
                        resp.code = (int)ResponseCodes.Invalid_Crane_Operator_Name;
                    }
                    else
                        craneOperatorId = craneOperator.UserId;
                }
                else
                    craneOperatorId = null;


                string craneName = string.Empty;
                int? craneWreckerId=null;
                if (!string.IsNullOrEmpty(tmt.TowTruckId))
                {
                    UnitsController unitsController = new UnitsController();
                    var craneUnitsLst = unitsController.GET();
                    // The truck id is matched against UnitName. The unit's UnitId is passed to the
                    // save call twice, and its CADUnit goes into craneName.
                    var craneUnit = craneUnitsLst.FirstOrDefault(val => val.UnitName.ToLower() == tmt.TowTruckId.ToLower());
                    if (craneUnit == null)
                    {
                        hasErrors = true;
                        resp.response += " Invalid TowTruckId";
                        resp.code = (int)ResponseCodes.Invalid_TowTruckId;
                    }
                    else
                    {
                        craneName = craneUnit.CADUnit;
                        craneWreckerId = craneUnit.UnitId;
                    }
                }
                else
                    craneWreckerId = null;
              
                DateTime dateTime;
                DateTime? arrivaOnScene = null;
                DateTime? departureFromScene = null;

                // An empty value stays null. Otherwise DateTime.TryParse uses the server's current
                // culture, so a text such as "03/04/2020" depends on that culture's day and month
                // order.
                if (string.IsNullOrEmpty(tmt.ArrivalOnSceneDateTime))
                    arrivaOnScene = null;
                else if (!DateTime.TryParse(tmt.ArrivalOnSceneDateTime, out dateTime))
                {
                    hasErrors = true;
                    resp.response += " Invalid ArrivalOnScene DateTime: " + tmt.ArrivalOnSceneDateTime;
                    resp.code = (int)ResponseCodes.Invalid_Arrival_On_Scene_DateTime;
                }
                else
                    arrivaOnScene = dateTime;


                if (string.IsNullOrEmpty(tmt.DepartureFromSceneDateTime))
                    departureFromScene = null;
                else if (!DateTime.TryParse(tmt.DepartureFromSceneDateTime, out dateTime))
                {
                    hasErrors = true;
                    resp.response += " Invalid DepartureFromScene DateTime: " + tmt.DepartureFromSceneDateTime;
                    resp.code = (int)ResponseCodes.Invalid_Departure_From_Scene_DateTime;
                }
                else
                    departureFromScene = dateTime;

                // Separate context used for the wrecker lookup and for the dispatch save.
                DC_AIMSEntities dispatchContext = new DC_AIMSEntities();
                int? wreckerComId = null;
                // Tow company is optional; when given, it must match a Wrecker_Name from
                // FI_Load_Wrecker(true), ignoring case.
                if (!string.IsNullOrEmpty(tmt.TowCompany))
                {
                    var objWreckers = dispatchContext.FI_Load_Wrecker(true);
                    var wreckerObj = objWreckers.FirstOrDefault(wr => wr.Wrecker_Name.ToLower() == tmt.TowCompany.ToLower());
                    if (wreckerObj == null)
                    {
                        hasErrors = true;
                        resp.response += " Invalid Tow Company.";
                        resp.code = (int)ResponseCodes.Invalid_TowCompany;
                    }
                    else
                        wreckerComId = wreckerObj.Wrecker_Id;
                }

                // All lookup and parse failures are reported in one 406 reply, and no dispatch is
                // saved.
                if (hasErrors)
                {
                    resp.TCN = string.Empty;
                    log.Error(resp.response);
                    dataLog.Result = resp.response;
                    return response = Request.CreateResponse(HttpStatusCode.NotAcceptable, resp);
                }
                int? mktype = null;
                int? contactType = null;
                string mtTowTo = null;
                // TowType is non-empty here because of the mandatory check. Only the relocation
                // spellings pass TowToLocation as mtTowTo. The impound spellings and any
                // unrecognised value fall to the default, which also sets contactType; for
                // example, "Relo" gives Relocate, and "tow" gives Impound.
                switch (tmt.TowType.ToLower())
                {
                    case "rotational":
                    case "rotationaltow":
                        mktype = (int)WrecConType.Rotational;
                        break;
                    case "relo":
                    case "relos":
                    case "relow":
                    case "relocation":
                        mktype = (int)WrecConType.Relocate;
                        mtTowTo = tmt.TowToLocation;
                        break;
                    case "impound":
                    case "impounds":
                    case "impoundment":
                    case "impoundments":
                    case "impoundmenttow":
                    default:
                        contactType = (int)ContactType.Impound;
                        mktype = (int)WrecConType.Impound;
                        break;
                }
                User user = null;
                // Output parameter for the stored procedure, starting at -1; it returns the id of
                // the saved towing record.
                var AId = new System.Data.Entity.Core.Objects.ObjectParameter("AId", -1);

                // user is always null here, so the conditional passes 107. tagStateId and
                // craneWreckerId each appear twice, and TowToLocation is passed directly as well
                // as through mtTowTo, which is null for non-relocation types.
                dispatchContext.SP_TowModule_Save_Dispatch(null, wreckerComId, tmt.TowTruckOperatorName, towReasonId, null, tmt.LicensePlate, tagStateId, tmt.VIN, carYear, carMake, carModel, carColorId, null, tmt.TowFromLocation, mtTowTo, contactType, arrivaOnScene, departureFromScene, 0, user == null ? 107 : user.User_Id, null, null, null, mktype, string.Empty, craneWreckerId, craneType, 0, string.Empty, tmt.ViolationDesc, tmt.TowEventComments, tmt.TowToLocation, tagStateId, string.Empty, craneOperatorId, string.Empty, craneWreckerId, towId, AId);



                // If the procedure leaves the output untouched, TowingId is -1.
                int TowingId = Convert.ToInt32(AId.Value);
                string CADResponse = string.Empty;

                // Only the exact, case-sensitive value "Prod" enables the CAD call. A missing
                // setting converts to an empty string and takes the else branch.
                if (Convert.ToString(ConfigurationManager.AppSettings.Get("Version")) == "Prod")
                {
                    TowModuleCADCall cadCall = new TowModuleCADCall();
                    VehicleDetails vd = new VehicleDetails();
                
                    vd.ColorId = carColorId;
                    vd.LicenseStateId = tagStateId;
                    vd.MakeId = carMake;
                    vd.ModelId = carModel;
                    vd.StorageId = null;
                    vd.Tag = tmt.LicensePlate;
                    vd.Tcn = null;
                    vd.TowedFrom = tmt.TowFromLocation;
                    vd.Vin = tmt.VIN;
                    vd.Year = Convert.ToString(tmt.Year);
                    // The cast cannot throw here: TowTruckOperatorName is mandatory, and a failed
                    // lookup would already have returned 406, so craneOperatorId has a value. The
                    // same reasoning applies to towReasonId below, and mktype is set on every
                    // switch path.
                    vd.UserId = (int)craneOperatorId;
                    vd.TowingId = TowingId;

                    string CADMessage = string.Empty;

                    // Returns whether CAD accepted the tow and gives back the TCN and a message.
                    // The message becomes the reply text whether the call succeeds or fails.
                    bool isRot = cadCall.CADCall(vd, true, tmt.TowType, (int)mktype, (int)towReasonId, out TCN, out CADMessage);
                    resp.response = CADMessage;
                    if (isRot)
                    {
                        resp.TCN = TCN;
                        response = Request.CreateResponse(HttpStatusCode.Created, resp);
                        dataLog.Result = "Success";
                        dataLog.TCN = TCN;
                    }
                    else
                    {

                        // The dispatch saved above is not undone when CAD rejects the call; only
                        // the reply and the log result show the failure.
                        dataLog.Result = "Failure: "+CADMessage;
                        resp.code = (int)ResponseCodes.CAD_Error_Occured;
                        response = Request.CreateResponse(HttpStatusCode.Conflict, resp);
                    }

                }
                else
                {
                    // The dispatch has already been saved at this point, yet the caller receives
                    // 409 with this text.
                    string _CADMessage = "CAD Interaction in switched off in the Tow Module Web API Configuration";
                    resp.code = (int)ResponseCodes.CAD_Interaction_Switched_Off;
                    resp.response = _CADMessage;
                    response = Request.CreateResponse(HttpStatusCode.Conflict, resp);
                    
                    log.Error(_CADMessage);
                    dataLog.Result = _CADMessage;

                }

               
              }
            catch (Exception ex)
            {
                // Logs the message and stack trace, plus those of one level of inner exception
                // when present.
                log.Error("Exception occured in ToSOLDAREX: " + ex.Message + " " + ex.StackTrace + (ex.InnerException != null ? " Inner: " + ex.InnerException.Message + " " + ex.InnerException.StackTrace : string.Empty));
                resp.TCN = string.Empty;
                resp.code = (int)ResponseCodes.Exception_ToSOLDAREX;
                // The caller sees the inner exception's message when there is one, otherwise the
                // outer one.
                resp.response = "Error: Exception occured in SOLDAREX. " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                response = Request.CreateResponse(HttpStatusCode.InternalServerError, resp);
            }
            return response;
        }

        /// <summary>
        /// Joins each item's ToString with commas; for example, items A, B and C give "A,B,C". An
        /// empty sequence returns a fixed notice instead. Types that do not override ToString print
        /// their type name.
        /// </summary>
        private string PrintCSV<T>(IEnumerable<T> enumble)
        {
            string csv = string.Empty;
            foreach (var item in enumble)
            {
                csv += item.ToString()+",";
            }
            if (!string.IsNullOrEmpty(csv))
                return csv.Substring(0, csv.Length - 1);
            return "No data in PrintCSV";
        }

    }
}
