/*
 * Sends a tow's dispatch data to a CAD system through a WCF client and reports the outcome as a
 * text message. It also checks whether stored tow details match incoming vehicle details.
 * CADServiceCall reads the tow's dispatch rows from the database and builds a request from each
 * row. The row's unit id picks the action: 3 stops at once, 0 and 1 are sent straight away, and 2
 * becomes a close event. After each send it waits five seconds, then reads the CAD response from
 * the database by the returned reference id. TowChangeStatus and AreTablesTheSame compare two
 * field sets as text, cell by cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalbeRen.SOLDAREXBiztalkSrv;
using RalbeRen.Models;
namespace RalbeRen.Controllers{
public class CADCall
    {
        /// <summary>
        /// log4net logger for this class; every message below, successful steps included, is
        /// written at Error level.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(CADCall));
     
        /// <summary>
        /// Returns true only when both tables have the same row and column counts and every cell,
        /// taken by position and converted to a string, matches. Column names are not compared, so
        /// both tables must list their columns in the same order. Two empty tables with the same
        /// column count count as equal.
        /// </summary>
        public static bool AreTablesTheSame(DataTable tbl1, DataTable tbl2)
        {
            if (tbl1.Rows.Count != tbl2.Rows.Count || tbl1.Columns.Count != tbl2.Columns.Count)
            {
                return false;
            }
            for (int i = 0; i < tbl1.Rows.Count; i++)
            {
                for (int c = 0; c < tbl1.Columns.Count; c++)
                {
                    if (!Equals(Convert.ToString(tbl1.Rows[i][c]), Convert.ToString(tbl2.Rows[i][c])))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns whether the stored details for Towing_Id match vd. The seven fields go into two
        /// tables with the same column order: one row per stored record, and a single row from vd.
        /// AreTablesTheSame then compares them. Because dt2 always has one row, the result can be
        /// true only when the stored query returns exactly one record; zero or two records give
        /// false. Exceptions, database errors included, reach the caller unchanged.
        /// </summary>
        public bool TowChangeStatus(int?  Towing_Id, VehicleDetails vd)
        {
            try{
            DC_AIMSEntities aims = new DC_AIMSEntities();
            List<TowDetail> tow = aims.FI_VehicleDetail(Towing_Id).ToList();
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataColumn AddressTowedFrom1 = new DataColumn("AddressTowedFrom");
            DataColumn Make1 = new DataColumn("Make");
            DataColumn Model1 = new DataColumn("Model");
            DataColumn TCN1 = new DataColumn("TCN");
            DataColumn VehicleTag1 = new DataColumn("VehicleTag");
            DataColumn VehicleVIN1 = new DataColumn("VehicleVIN");
            DataColumn VehicleYear1 = new DataColumn("VehicleYear");
            DataColumn[] Coln1 = new[] { AddressTowedFrom1 ,Make1,Model1,TCN1,VehicleTag1,VehicleVIN1,VehicleYear1};
            DataTable dt1 = new DataTable();
            dt1.Columns.AddRange(Coln1);
            DataColumn AddressTowedFrom2 = new DataColumn("AddressTowedFrom");
            DataColumn Make2 = new DataColumn("Make");
            DataColumn Model2 = new DataColumn("Model");
            DataColumn TCN2 = new DataColumn("TCN");
            DataColumn VehicleTag2 = new DataColumn("VehicleTag");
            DataColumn VehicleVIN2 = new DataColumn("VehicleVIN");
            DataColumn VehicleYear2 = new DataColumn("VehicleYear");
            DataColumn[] Coln2 = new[] { AddressTowedFrom2, Make2, Model2, TCN2, VehicleTag2, VehicleVIN2, VehicleYear2};
            DataTable dt2 = new DataTable();
            dt2.Columns.AddRange(Coln2);
            // Every value is converted to a string to match the text comparison in
            // AreTablesTheSame, so a number and its text form, such as 2015 and "2015", compare
            // equal.
            foreach (var TowDetails in tow)
            {
                DataRow dr = dt1.NewRow();
                dr[AddressTowedFrom1] = Convert.ToString(TowDetails.Towed_Street_Name);
                dr[Make1] = Convert.ToString(TowDetails.Make_Id);
                dr[Model1] = Convert.ToString(TowDetails.Model_Id);
                dr[TCN1] = Convert.ToString(TowDetails.TCN);
                dr[VehicleTag1] = Convert.ToString(TowDetails.TAG);
                dr[VehicleVIN1] = Convert.ToString(TowDetails.VIN);
                dr[VehicleYear1] = Convert.ToString(TowDetails.Year);
                dt1.Rows.Add(dr);
            }
            ds.Tables.Add(dt1);
            DataRow dr2 = dt2.NewRow();
            dr2[AddressTowedFrom2] = Convert.ToString(vd.TowedFrom);
            dr2[Make2] = Convert.ToString(vd.MakeId);
            dr2[Model2] = Convert.ToString(vd.ModelId);
            dr2[TCN2] = Convert.ToString(vd.Tcn);
            dr2[VehicleTag2] = Convert.ToString(vd.Tag);
            dr2[VehicleVIN2] = Convert.ToString(vd.Vin);
            dr2[VehicleYear2] = Convert.ToString(vd.Year);
            dt2.Rows.Add(dr2);
            ds2.Tables.Add(dt2);
            return AreTablesTheSame(dt2, dt1);
            }
            catch (Exception)
            {
                throw;
          
            }
        }
        /// <summary>
        /// Returns a user-facing message for VD.TowingId, and every message starts by saying the
        /// vehicle was received. UpdateSts picks CLOSETOW (true) or UPDATECLOSETOW (false) for rows
        /// whose unit id is 2. A message is produced for unit id 3, for the two close events, and
        /// for a rejected final send or any exception. Otherwise the result is an empty string, for
        /// example after a successful NEWTOW final send.
        /// </summary>
        public string CADServiceCall(VehicleDetails VD, bool UpdateSts)
        {
            String ErrMsg = "";
            try
            {
                RalbeRen.SOLDAREXBiztalkSrv.DLMSWCFServiceClient SOLDAREXRequest = null;
                try
                {
                    // If construction throws, the error is logged and the client stays null. The
                    // later AcceptSOLDAREXRequest calls then throw and end in their catch blocks,
                    // so the method still returns a message.
                    SOLDAREXRequest = new DLMSWCFServiceClient();
                    if (SOLDAREXRequest == null)
                    {
                        log.Error("SOLDAREXRequest = new  DLMSWCFServiceClient() failed");
                    }
                    log.Error("SOLDAREXRequest = new  DLMSWCFServiceClient() successful");
                }
                catch (Exception e1)
                {
                    log.Error("SOLDAREXBiztalkSrv.DLMSWCFServiceClient instance failed" + e1.Message + e1.StackTrace);
                }
                RalbeRen.SOLDAREXBiztalkSrv.SOLDAREXRequest Req = new RalbeRen.SOLDAREXBiztalkSrv.SOLDAREXRequest();
                TowStatus TS = new TowStatus();
                DC_AIMSEntities dbContext = new DC_AIMSEntities();
                if (dbContext == null)
                    log.Error("dbContext is null");
                // A request is built from each dispatch row, but all rows share the same Req. The
                // last row processed therefore decides what the final send after the loop carries.
                var _dsDispatch = dbContext.Mob_SP_Get_DispatchTow(VD.TowingId).ToList();
                if (_dsDispatch == null)
                    log.Error("_dsDispatch is null");
                int unitId = 0;
                int makeLength = 0;
                int modelLength = 0;
                foreach (var item in _dsDispatch)
                {
                    var soldaRexData = new SOLDAREXData();
                    // unitId is declared outside the loop, so a row with an empty UnitStatusName
                    // keeps the previous row's value. If the first row has an empty
                    // UnitStatusName, unitId stays 0 and the row is handled as a new tow.
                    if (!string.IsNullOrEmpty(item.UnitStatusName))
                    {
                        unitId = Convert.ToInt32(item.unitId);
                    }
                    // Unit id 3 ends the call at once with a message and sends nothing more, even
                    // when rows remain unprocessed.
                    if (unitId == 3)
                    {
                        ErrMsg = "Vehicle Received Successfully .Event already in Closed Status.";
                        log.Error(ErrMsg);
                        return ErrMsg;
                    }
                    // makeLength caps the make at 5 characters so the Substring below never runs past
                    // the trimmed name. For example, "Toyota" (6 characters) is sent as "Toyot",
                    // and "Ford" (4) is sent whole. A Make_Id of 0 gives length 0 and an empty
                    // make.
                    makeLength = item.Make_Id == 0
                        ? 0
                        : (string.IsNullOrEmpty(item.MakeName) ? 0 : item.MakeName.Trim().Length);
                    if (makeLength > 5)
                    {
                        makeLength = 5;
                    }

                    // Same cap as the make, at 20 characters: a 25-character model name is cut to
                    // its first 20, and an 8-character one is sent whole.
                    modelLength = item.Model_Id == 0
                        ? 0
                        : (string.IsNullOrEmpty(item.ModelName) ? 0 : item.ModelName.Trim().Length);
                    if (modelLength > 20)
                    {
                        modelLength = 20;
                    }
                    soldaRexData.AddressTowedFrom = string.IsNullOrEmpty(item.Towed_From)
                        ? string.Empty
                        : item.Towed_From;
                    soldaRexData.AddressTowedTo = string.IsNullOrEmpty(item.Tow_To) ? string.Empty : item.Tow_To;
                    soldaRexData.Comments = string.IsNullOrEmpty(item.comments) ? string.Empty : item.comments;
                    // An empty CAD reason falls back to the TRAFIMP subtype. Year falls back to
                    // "0" below, while the other text fields fall back to empty strings.
                    soldaRexData.IncidentSubType = string.IsNullOrEmpty(item.cadreason) ? "TRAFIMP" : item.cadreason; 
                    soldaRexData.Make = item.Make_Id == 0
                        ? ""
                        : (string.IsNullOrEmpty(item.MakeName)
                            ? string.Empty
                            : item.MakeName.Trim().Substring(0, makeLength));
                    soldaRexData.Model = item.Model_Id == 0
                        ? ""
                        : (string.IsNullOrEmpty(item.ModelName)
                            ? string.Empty
                            : item.ModelName.Trim().Substring(0, modelLength));
                    soldaRexData.Unit = string.IsNullOrEmpty(item.cadunit) ? string.Empty :item.cadunit;
                    soldaRexData.VehicleTag = string.IsNullOrEmpty(item.TAG) ? string.Empty : item.TAG;
                    soldaRexData.VehicleVIN = string.IsNullOrEmpty(item.VIN) ? string.Empty : item.VIN;
                    soldaRexData.VehicleYear = string.IsNullOrEmpty(item.Year) ? "0" : item.Year;
                    soldaRexData.TowId = VD.TowingId;
                    // DispatchType and StorageStatusId get the same constants for every row.
                    soldaRexData.DispatchType = 2;
                    soldaRexData.StorageStatusId = 1;
                    soldaRexData.TCN = string.IsNullOrEmpty(VD.Tcn) ? string.Empty : VD.Tcn;
                    soldaRexData.UserId = VD.UserId;

                    Req.SOLDAREXData = soldaRexData;
                    int intCallWS = 0;

                    if (unitId == 0)
                    {
                        soldaRexData.EventTypeCode = "NEWTOW";
                    }
                    if (unitId == 1)
                    {
                        soldaRexData.EventTypeCode = "RELOCTOW";
                    }
                    // New and relocation events are sent here at once, ahead of the final send
                    // after the loop. A successful response re-reads the dispatch rows, which can
                    // move unitId to 2, so the close branch below runs for the same row.
                    if (unitId == 0 || unitId == 1)
                    {
                        Req.SOLDAREXData = soldaRexData;
                        int WSID = 0;
                        var bRetry = false;
                        try
                        {
                            intCallWS = SOLDAREXRequest.AcceptSOLDAREXRequest(Req);
                            log.Error("SOLDAREXRequest.AcceptSOLDAREXRequest(Req) returned refid " + intCallWS.ToString());
                        }
                        catch (Exception e1)
                        {
                            log.Error("SOLDAREXRequest.AcceptSOLDAREXRequest failed. " + e1.Message + e1.StackTrace);
                            bRetry = true;
                        }
                        // The pause happens even when the send failed, so each new or relocation
                        // row adds at least five seconds. The response rows are looked up only
                        // when the service returned a positive id.
                        System.Threading.Thread.Sleep(5000);
                        var dt = new DataSet();
                        if (intCallWS > 0)
                        {
                            var _dsCADResponse = dbContext.Mob_CAD_Get_CADResponse(intCallWS).ToList();
                            if (_dsCADResponse == null)
                                log.Error("dbContext.Mob_CAD_Get_CADResponse returned null");
                            foreach (var drCADResponse in _dsCADResponse)
                            {
                                if (drCADResponse.StatusCode.Length > 0)
                                {
                                    // A status counts as success when, trimmed and upper-cased, it
                                    // contains SUCCESS. The last dispatch row with a non-empty
                                    // UnitStatusName then sets unitId.
                                    if (drCADResponse.StatusCode.Trim().ToUpper().Contains("SUCCESS"))
                                    {
                                        var ds = dbContext.Mob_SP_Get_DispatchTow(VD.TowingId);
                                        foreach (var item1 in ds)
                                        {
                                            if (Convert.ToString(item1.UnitStatusName) != "")
                                            {
                                                unitId = Convert.ToInt32(item1.unitId);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With UpdateSts true the request also carries a TowStatus holding the TCN;
                    // with false only the event code changes.
                    if (unitId == 2)
                    {
                        if (UpdateSts)
                        {
                            soldaRexData.EventTypeCode = "CLOSETOW"; 
                            Req.TowStatus = TS;
                            Req.TowStatus.TCN = Convert.ToString(VD.Tcn);
                        }
                        else if(UpdateSts == false)
                        {
                            soldaRexData.EventTypeCode = "UPDATECLOSETOW";
                        }
                    }
                }

                try
                {
                    // The shared Req is sent once more here, with the event code and data the last
                    // processed row left. That includes NEWTOW or RELOCTOW when no close event was
                    // set.
                    int WSID = 0;
                    WSID = SOLDAREXRequest.AcceptSOLDAREXRequest(Req);
                    System.Threading.Thread.Sleep(5000);
                    var dt = new DataSet();
                    if (WSID > 0)
                    {
                        var CADResponse = dbContext.Mob_CAD_Get_CADResponse(WSID).ToList();
                        log.Error("Mob_CAD_Get_CADResponse length" + CADResponse.Count().ToString());
                        // Each response row can overwrite ErrMsg, so with several rows the last
                        // matching one decides the message. SUCCESS is checked before ERROR, and a
                        // status with neither leaves ErrMsg unchanged.
                        foreach (var row in CADResponse)
                        {
                            if (row.StatusCode.Length > 0)
                            {
                                if (row.StatusCode.Trim().ToUpper().Contains("SUCCESS"))
                                {
                                    if (Req.SOLDAREXData.EventTypeCode == "UPDATECLOSETOW")
                                    {
                                        ErrMsg =
                                            "Vehicle Received Successfully .Event Updated and Closed in CAD.";
                                        log.Error(ErrMsg);
                                    }
                                    else if (Req.SOLDAREXData.EventTypeCode == "CLOSETOW")
                                    {
                                        ErrMsg = "Vehicle Received Successfully .Event Closed in CAD.";
                                        log.Error(ErrMsg);
                                    }
                                }
                                else if (row.StatusCode.Trim().ToUpper().Contains("ERROR"))
                                {
                                    if (Req.SOLDAREXData.EventTypeCode == "UPDATECLOSETOW")
                                    {
                                        ErrMsg =
                                            "Vehicle Received Successfully .Event not Updated and Closed in CAD." +"Error: " + row.StatusCode;
                                        log.Error(ErrMsg);
                                    }
                                    else if (Req.SOLDAREXData.EventTypeCode == "CLOSETOW")
                                    {
                                        ErrMsg = "Vehicle Received Successfully .Event not Closed in CAD." + "Error: " + row.StatusCode;
                                        log.Error(ErrMsg);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A reference id of zero or less means the request was not accepted, so
                        // the retry message is returned.
                        ErrMsg =
                            "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                        log.Error(ErrMsg);
                    }
                }
                catch (Exception e1)
                {
                    // Any failure in the final send or in response handling, a null client
                    // included, gives the same retry message as a rejected request.
                    ErrMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later"; 
                    log.Error(ErrMsg + e1.Message + e1.StackTrace);
                }
                return ErrMsg;
            }
            catch (Exception e1)
            {
                // Failures outside the inner blocks, such as the dispatch query, are logged
                // together with any message set so far. The caller gets the fixed retry message
                // instead.
                log.Error(ErrMsg + e1.Message + e1.StackTrace);
                return "Vehicle Received Successfully and Error in CAD Request. Try again Later";
            }
        }
    }
}
