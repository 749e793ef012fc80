/*
 * Sends tow events for one towing record to a CAD system through a WCF service, then waits for
 * CAD's answer to show up in the database. CADCall reads the dispatch rows for the tow and builds
 * a request from each row. It picks the event type from the unit's CAD state and the tow reason.
 * Each accepted send returns a reference id, which GetCADResponse polls for in the database until
 * a status code appears. The unit status read back there decides what CADCall sends next. The two
 * methods share only the log field, and each opens its own data context.
 */
using System;
using System.Linq;
using System.Web.Script.Serialization;
using RalbeRen.Models;
using System.ServiceModel;
using log4net;
using System.Configuration;
using RalbeRen.SOLDAREXBiztalkSrv;
using System.Threading;

namespace RalbeRen.Controllers
{
    /// <summary>
    /// Keeps no per-call state apart from the logger; every CADCall creates its own service client
    /// and data contexts.
    /// </summary>
    class TowModuleCADCall
    {
        /// <summary>
        /// Returns true when CAD already shows the event closed, when all sends finish, and also
        /// when a send inside the relocate/close loop fails, in which case errMsg holds the failure
        /// text. Returns false only when the first NEWTOW/RELOCTOW send throws, its CAD response
        /// fails, or an exception escapes to the outer catch. TCN is set by the closed-event row or
        /// by the first response, never by the loop.
        /// </summary>
        internal bool CADCall(VehicleDetails VD, bool UpdateSts, string TowType,int dispatch_type, int nTowReason, out string TCN, out string errMsg )
        {
            errMsg = "";
            TCN = string.Empty;
            string UnitStat = string.Empty;
            bool RelocTowToClose = false;
            try
            {
                DLMSWCFServiceClient SOLDAREXRequest = null;
                try
                {
                    SOLDAREXRequest = new DLMSWCFServiceClient();
                    if (SOLDAREXRequest == null)
                    {
                        log.Error("SOLDAREXRequest = new  DLMSWCFServiceClient() failed");
                    } 
               
                }
                catch (Exception ex)
                {
                    log.Error("SOLDAREXBiztalkSrv.DLMSWCFServiceClient instance failed" + ex.Message + ex.StackTrace);
                }
                var req = new SOLDAREXBiztalkSrv.SOLDAREXRequest();
                var TowSts = new TowStatus();

                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                if (_dbContext == null)
                    log.Error("dbContext is null");

                // Every returned row is processed in turn. Each row rebuilds req.SOLDAREXData and
                // can trigger its own sends.
                var _dsDispatch = _dbContext.Mob_SP_Get_DispatchTow(VD.TowingId);
                if (_dsDispatch == null)
                    log.Error("_dsDispatch is null");
                int CADStatus = 0;
                foreach (Mob_SP_Get_DispatchTow_Result item in _dsDispatch)
                {
                    if (!string.IsNullOrEmpty(item.UnitStatusName))
                    {
                       // unitId is read as the CAD state only when the row has a unit status name.
                       // Otherwise the previous row's value stays, which is 0 for the first row.
                       // Below, 0 leads to NEWTOW, 1 to RELOCTOW and 3 to the closed exit.
                       CADStatus = Convert.ToInt32(item.unitId);
                    }
                    // Returns at once with the row's TCN and nothing sent, so a tow closed in CAD
                    // is reported as a success.
                    if (CADStatus == 3 || item.Status.Equals("RECEIVED"))  //If closed in CAD 
                    {
                        errMsg = "Vehicle Received Successfully. Event already in Closed Status.";
                        log.Error(errMsg);    //Log CAD Error
                        TCN = item.TCN;
                        return true;
                    }

                    //Limit make length to 5
                    int makeLength;
                    // The length is capped before Substring so the cut never runs past the trimmed
                    // name; for example, " Chevrolet " trims to 9 characters, is capped to 5 and
                    // becomes "Chevr".
                    makeLength = (item.Make_Id == 0) ? 0 : (string.IsNullOrEmpty(item.MakeName) ? 0 : item.MakeName.Trim().Length);
                    if (makeLength > 5)
                    {
                        makeLength = 5;
                    }

                    //Limit model length to 20
                    int modelLength;
                    modelLength = (item.Model_Id == 0) ? 0 : (string.IsNullOrEmpty(item.ModelName) ? 0 : item.ModelName.Trim().Length);
                    if (modelLength > 20)
                    {
                        modelLength = 20;
                    }

                    SOLDAREXData data = new SOLDAREXData();
                    data.AddressTowedFrom = (string.IsNullOrEmpty(item.Towed_From)) ? string.Empty : item.Towed_From;
                    data.AddressTowedTo = (string.IsNullOrEmpty(item.Tow_To)) ? string.Empty : item.Tow_To;
                    data.Comments = (string.IsNullOrEmpty(item.comments)) ? string.Empty : item.comments;
                    // A row with no CAD reason is sent with subtype TRAFIMP.
                    data.IncidentSubType = (string.IsNullOrEmpty(item.cadreason)) ? "TRAFIMP" : item.cadreason;
                    data.Make = (item.Make_Id == 0) ? "" : (string.IsNullOrEmpty(item.MakeName) ? string.Empty : item.MakeName.Trim().Substring(0, makeLength));
                    data.Model = (item.Model_Id == 0) ? "" : (string.IsNullOrEmpty(item.ModelName) ? string.Empty : item.ModelName.Trim().Substring(0, modelLength));
                    data.Unit = (string.IsNullOrEmpty(item.cadunit)) ? string.Empty : item.cadunit;
                    data.VehicleTag = (string.IsNullOrEmpty(item.TAG)) ? string.Empty : item.TAG;
                    data.VehicleVIN = (string.IsNullOrEmpty(item.VIN)) ? string.Empty : item.VIN;
                    // An empty year is sent as "0" rather than as an empty string.
                    data.VehicleYear = string.IsNullOrEmpty(item.Year) ? "0" : item.Year.ToString();
                    data.TowId = VD.TowingId;
                    data.DispatchType = dispatch_type;
                    data.StorageStatusId = 1;
                    data.TCN = (string.IsNullOrEmpty(VD.Tcn)) ? string.Empty : VD.Tcn;
                    data.UserId = VD.UserId;
                    req.SOLDAREXData = data;

                    int refId = 0;

                    // Any CADStatus other than 0 or 1 leaves EventTypeCode as the new data object
                    // has it, so only the loop below can set it.
                    if (CADStatus == 0)
                    {
                        data.EventTypeCode = "NEWTOW";
                    }
                    if (CADStatus == 1)
                    {
                        data.EventTypeCode = "RELOCTOW";
                    }
                    if (CADStatus == 0 || CADStatus == 1)
                    {
                        req.SOLDAREXData = data;

                        try
                        {
                            refId = SOLDAREXRequest.AcceptSOLDAREXRequest(req);
                            log.Info("SOLDAREXRequest.AcceptSOLDAREXRequest(Req) returned refid " + refId.ToString());
                        }
                        catch (Exception ex)
                        {
                            log.Error("SOLDAREXRequest.AcceptSOLDAREXRequest failed. " + ex.Message + ex.StackTrace);
                            errMsg = "Error: " + ex.Message + ex.StackTrace;
                            return false;
                        }

                        // A reference id of 0 or less skips polling, which leaves UnitStat empty.
                        // The loop below then finds no assigned or transport state.
                        if (refId > 0)
                        {
                            if (!GetCADResponse(refId, VD.TowingId, out TCN, out UnitStat, out errMsg))
                            {
                                log.Error("Error in CAD Response" + errMsg);
                                return false;
                            }

                        }
                    }

                    

                    // Tow reasons 19–22 and 37 can take two rounds. Example with reason 20 and
                    // CADStatus 0: NEWTOW is accepted and CAD reports "assigned". Round one sends
                    // RELOCTOW. If CAD then reports "transport", round two sends CLOSETOW and the
                    // loop stops. Other reasons only relocate an assigned unit.
                    do   //Relocate Tow to Close Event
                    {
                        switch (nTowReason)
                        {
                            case 19:
                            case 20:
                            case 21:
                            case 22:
                            case 37:
                                if (UnitStat.ToLower().Equals("assigned"))
                                {
                                    data.EventTypeCode = "RELOCTOW";
                                    RelocTowToClose = true;
                                }

                                if (UnitStat.ToLower().Equals("transport"))
                                {                                    
                                    data.EventTypeCode = "CLOSETOW";
                                    RelocTowToClose = false;
                                }
                                break;
                            default:
                                if (UnitStat.ToLower().Equals("assigned"))
                                {
                                    data.EventTypeCode = "RELOCTOW";
                                    RelocTowToClose = false;
                                }
                                break;
                        }
                        req.SOLDAREXData = data;
                        // A NEWTOW that CAD already accepted and left unassigned is not sent
                        // again, so the loop ends here.
                        if (data.EventTypeCode == "NEWTOW" && refId > 0) break;   //No new event for CAD: the accepted new tow is not sent again
                        // The flag is cleared before sending, so an exception or a refused request
                        // ends the loop. Only a successful relocate response can set it again.
                        bool closeAfterReloc = RelocTowToClose;
                        RelocTowToClose = false;   //Only an accepted relocate goes on to the close
                        try
                        {
                            int reqResp = 0;
                            reqResp = SOLDAREXRequest.AcceptSOLDAREXRequest(req);

                            if (reqResp > 0)
                            {
                                // The loop's TCN goes into a throwaway variable, so the TCN from
                                // the first response is kept as the method's result.
                                string TempTCN;
                                if (GetCADResponse(reqResp, VD.TowingId, out TempTCN, out UnitStat, out errMsg))
                                {
                                    // Asks for another round only when this round was a relocate
                                    // meant to lead to a close and CAD now has the unit in
                                    // transport.
                                    RelocTowToClose = closeAfterReloc && UnitStat.ToLower().Equals("transport");   //Close once CAD has the unit in transport
                                    if (req.SOLDAREXData.EventTypeCode == "RELOCTOW")
                                    {
                                        errMsg = "Vehicle Transported Successfully. Event Updated in CAD.";
                                        log.Info(errMsg);    //Log CAD Update
                                    }

                                    if (req.SOLDAREXData.EventTypeCode == "UPDATECLOSETOW")
                                    {
                                        errMsg = "Vehicle Received Successfully. Event Updated and Closed in CAD.";
                                        log.Error(errMsg);    //Log CAD Update and Close
                                    }
                                    else if (req.SOLDAREXData.EventTypeCode == "CLOSETOW")
                                    {
                                        errMsg = "Vehicle Received Successfully. Event Closed in CAD.";
                                        log.Error(errMsg);    //Log CAD Close
                                    }
                                }
                                else
                                {
                                    if (req.SOLDAREXData.EventTypeCode == "RELOCTOW")
                                    {
                                        errMsg = "Vehicle Transport failed in CAD.";
                                        log.Error(errMsg + " CadLogId: " + reqResp.ToString());    //Log CAD Update
                                    }

                                    if (req.SOLDAREXData.EventTypeCode == "UPDATECLOSETOW")
                                    {
                                        errMsg = "Vehicle Received Successfully. Event not Updated and Closed in CAD. Error: " + errMsg;
                                        log.Error(errMsg + " CadLogId: " + reqResp.ToString());    //Log CAD Update and Close
                                    }
                                    else if (req.SOLDAREXData.EventTypeCode == "CLOSETOW")
                                    {
                                        errMsg = "Vehicle Received Successfully. Event not Closed in CAD. Error: " + errMsg;
                                        log.Error(errMsg + " CadLogId: " + reqResp.ToString());    //Log CAD Close
                                    }

                                }
                            }
                            else
                            {
                                // A non-positive reference id means the service did not accept the
                                // request. The method still returns true, with this text in
                                // errMsg.
                                errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                                log.Error(errMsg);
                            }

                        }
                        catch (Exception ex)
                        {
                            errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                            log.Error(errMsg + ex.Message + ex.StackTrace);
                        }
                    }
                    while (RelocTowToClose);

                }

                // Reached after every dispatch row is processed, or at once when the stored
                // procedure returns no rows. In that case errMsg and TCN keep their empty starting
                // values.
                return true;
            }
            catch (Exception ex)
            {
                errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                log.Error(errMsg + ex.Message + ex.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// Polls the CAD response table for RefId about once a second. It stops at the first row
        /// with a status code or when the attempt limit is reached. On a SUCCESS status it re-reads
        /// the dispatch rows for towid to get the unit status and TCN that CADCall uses to choose
        /// its next event.
        /// </summary>
        private bool GetCADResponse(int RefId, int towid, out string TCN, out string UnitStatus, out string errMsg)
        {
            bool bResult = false;
            TCN = string.Empty;
            UnitStatus = string.Empty;
            errMsg = string.Empty;
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            if (_dbContext == null)
                log.Error("dbContext is null");

            int countRetry = 0;
            int NumRetry = 9;
            try
            {
                // The attempt limit comes from the CADResponseMaxRetry app setting. A missing or
                // non-numeric value falls back to 9.
                if (!int.TryParse(ConfigurationManager.AppSettings.Get("CADResponseMaxRetry"), out NumRetry)) NumRetry = 9; 
            }
            catch (Exception)
            {
                log.Warn("Web.config does not contain app setting: CADResponseMaxRetry. Defaulting to max 9 retries for reading cad response.");
                NumRetry = 9;
            }
            
            do
            {
                try
                {
                    countRetry++;
                    // Each attempt waits 1.1 seconds before querying, so the default 9 attempts
                    // block the calling thread for about 9.9 seconds plus query time.
                    Thread.Sleep(1100);
                    var CADResponse = _dbContext.Mob_CAD_Get_CADResponse(RefId).ToList();
                    log.Error("after dbcontext");
                    log.Error(CADResponse.ToString());
                    if (CADResponse == null)
                    {
                        log.Info("dbContext.Mob_CAD_Get_CADResponse returned null for CADLogId: " + RefId.ToString() + ", retry count:" + countRetry.ToString());
                        // In a do-while, continue jumps straight to the loop condition and skips
                        // the timeout check below. An empty final attempt therefore ends with
                        // bResult false and errMsg unchanged.
                        continue;
                    }
                    if (CADResponse.Count == 0)
                    {
                        log.Info("CADResponse not yet available in DB for RefId:" + RefId.ToString() + ", retry count:" + countRetry.ToString());
                        continue;
                    }
                    foreach (var item in CADResponse)
                    {
                        log.Error("inside foreach");
                        if (item.StatusCode.Length > 0)
                        {

                            // Pushing the counter past the limit ends polling once a status code
                            // arrives. It also keeps the timeout check below from matching.
                            countRetry = NumRetry + 1;
                            if (item.StatusCode.Trim().ToUpper().Contains("SUCCESS"))
                            {
                                var _dsDispatch = _dbContext.Mob_SP_Get_DispatchTow(towid);
                                // UnitStatus ends with the last row's status name, even an empty
                                // one. TCN is taken only from rows that have a status name.
                                foreach (Mob_SP_Get_DispatchTow_Result item1 in _dsDispatch)
                                {
                                    UnitStatus = Convert.ToString(item1.UnitStatusName);
                                    if (!string.IsNullOrEmpty(UnitStatus))
                                    {
                                        TCN = item1.TCN;
                                    }
                                }

                                bResult = true;
                            }
                            else
                            {
                                errMsg = item.StatusCode;
                                log.Error("CAD Event failed: " + item.StatusCode);
                                bResult = false;
                            }

                        }
                    }
                    // Matches only on the last attempt when rows came back but none carried a
                    // status code.
                    if(countRetry == NumRetry)
                    {
                        errMsg = "CAD did not respond after " + NumRetry.ToString() + " retries. Please retry";
                        log.Error(errMsg);
                        bResult = false;
                    }
                }
                catch (Exception e)
                {
                    // An exception counts as an attempt, and polling goes on until the counter
                    // runs out.
                    errMsg = e.Message;
                    log.Error(e.Message + e.StackTrace);
                    bResult = false;
                }
            }
            while (countRetry < NumRetry);
            return bResult;
        }
        /// <summary>
        /// Entries are written under the ApplicationAuthenticationHandler logger name rather than
        /// this class's name.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(ApplicationAuthenticationHandler));  //Logging Example: log.Error("Error");
    }
}
