/*
 * Serves vehicle records for a towing id and receives vehicles into storage. GET reads rows from
 * the FI_VehicleDetail procedure and maps each row to a Tow_Detail, replacing null location, make,
 * model and color ids with 0. POST screens the towing id text and notifies CADCall of the status
 * change. It then saves the receipt through FI_Save_Receive_Vehicle. On certain storage states it
 * draws a TCN barcode GIF into a configured folder, stores the GIF's bytes against the tow and
 * deletes the file. Finally it re-reads the vehicle's location names, calls the CAD service only
 * when the Version setting is "Prod", and copies the vehicle into the TOWS database through
 * SaveTow. The result is returned as a ReceiveStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using RalbeRen.Models;
using System.Configuration;
using System.IO;
using System.Web.Http.Cors;

using System.Web.Hosting;
using System.Drawing;
using log4net;
using Microsoft.Reporting.WebForms;
using System.Data.Entity.Core.Objects;
using System.Collections;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using System.Security;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    using Color = System.Drawing.Color;
    public class TowDetailController : ApiController
    {
        /// <summary>
        /// A null Towing_Id skips the query and returns an empty list. The id's text is
        /// HTML-encoded and tested against a character class of markup symbols and letters. For 57,
        /// the text "57" finds no match, so the query runs.
        /// </summary>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public IEnumerable<RalbeRen.Models.Tow_Detail> GET([Required,
                                                              Display(Description = "Get Tow Details",ShortName="Get Tow Details"),
                                                              DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer"),
                                                              RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]
                                                                  Nullable<int> Towing_Id)
        {
            // This list stays empty when the id is null or the screen matches, so both cases
            // return an empty list rather than an error.
            List<Models.Tow_Detail> TowModel = new List<RalbeRen.Models.Tow_Detail>();
            
            try
            {
                if (Towing_Id != null)
                {   
                    string usertowd_Id = System.Web.Security.AntiXss.AntiXssEncoder.HtmlEncode(Convert.ToString(Towing_Id), false);
                    Regex regex = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection matches = regex.Matches(usertowd_Id);
                    if (matches.Count == 0)
                    {                        
                        // A new context is created per call, and the procedure result is
                        // materialized with ToList before mapping.
                        DC_AIMSEntities objDBContext = new DC_AIMSEntities();                        
                        List<TowDetail> Tow_Details = objDBContext.FI_VehicleDetail(Towing_Id).ToList();

                        foreach (var item in Tow_Details)
                        {

                            // The Tow_Detail constructor is positional, so the argument order must
                            // match its parameters. Nullable ids become 0: a row with Section_Id
                            // null and Row_Id 3 yields section 0 and row 3. Convert.ToInt32 turns
                            // null wrecker, license year and month, crane type and reason values
                            // into 0, and Convert.ToString turns null dates and coordinates into
                            // empty strings.
                            TowModel.Add(new RalbeRen.Models.Tow_Detail(item.Towing_Id, item.Storage_Id, item.Section_Id != null ? item.Section_Id.Value : 0,
                                item.Row_Id != null ? item.Row_Id.Value : 0, item.Space_Id != null ? item.Space_Id.Value : 0, item.Make_Id != null ? item.Make_Id.Value : 0, item.Model_Id != null ? item.Model_Id.Value : 0,
                                item.Color_Id != null ? item.Color_Id.Value : 0, item.Status, item.Towed_From, item.TAG, item.TCN, item.VIN, item.Tow_Date, item.Year, item.LocationName,
                                item.SectionName, item.RowName, item.SpaceName, item.License_state, item.Vehicle_Type_Id, item.VehicleReceivedDate, Convert.ToInt32(item.WreckerId), Convert.ToString(item.VehicleTowedDate), Convert.ToInt32(item.License_Year), Convert.ToInt32(item.License_Month), Convert.ToInt32(item.Tow_Crane_Type_Id), Convert.ToString(item.TowedFromLatitude), Convert.ToString(item.TowedFromLongitude), Convert.ToInt32(item.Towing_Reason_Id), item.Is_ExtraDistFee, item.Is_ExtraLabFee, item.Unit, item.Officer_Name, item.OfficerBadge, item.WreckerTypeId, item.TowedTo, item.TowedToOtherLoc, item.AVAS, item.ExtraHour, item.event_Id, item.crash_Id, item.case_Id));
                        }
                        
                    }

                }
            }            
            catch (Exception ex)
            {                
                // Rethrows unchanged, so a database error reaches Web API's error handling instead
                // of producing a partial list.
                throw;
            }

            return TowModel;
            
        }



        /// <summary>
        /// A null body returns null. Save status 1 or -2 follows the received path and is reported
        /// with that code. Any other status code leaves the result null, and any exception in the
        /// main block returns status 0 "Failure".
        /// </summary>
        [System.Web.Http.HttpPost]
        [ValidateInput(true)]
        public ReceiveStatus POST([Required(AllowEmptyStrings = false)]RalbeRen.Models.VehicleDetails vd)
        {
            string result = string.Empty;
            ReceiveStatus ObjResult = null;
            string CADResult = "";
            int SectionId = 0, RowId = 0, SpaceId = 0;
            string SectionName = "", RowNAme = "", SpaceName = "";
            string VerifyTowingId = "";
            string VerifyTowingType = "";
            if (vd != null)
            {
                try
                {
                    // The encoded towing id is screened for markup characters before any database
                    // write. A match skips the save and returns "Failure: Wrong input Format.".
                    string StrTowingId = System.Web.Security.AntiXss.AntiXssEncoder.HtmlEncode(Convert.ToString(vd.TowingId), false);
                    Regex regexStr = new Regex("[<>{}\\[\\];\\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection MatcheStr = regexStr.Matches(StrTowingId);                    
                    CADCall objCADServices = new CADCall();                    
                    // The CAD status change runs before the screen and the save. Its boolean
                    // result is later passed to CADServiceCall.
                    bool TStatus = objCADServices.TowChangeStatus(vd.TowingId, vd);
                    DC_AIMSEntities objDBContext = new DC_AIMSEntities();
                    if (MatcheStr.Count == 0)
                    {
                        string serverPath = string.Empty;
                        string virtualPath = string.Empty;
                        // BarcodePath is a virtual path that MapPath turns into the server folder
                        // where the temporary GIF is written.
                        virtualPath = ConfigurationManager.AppSettings["BarcodePath"];
                        serverPath = HostingEnvironment.MapPath(virtualPath);
                        // These output parameters receive the status code, the tow id, the
                        // received date, the TCN and the towed date. They hold values only after
                        // the save call returns.
                        ObjectParameter Status = new ObjectParameter("ResultStatus", typeof(System.Int32));
                        ObjectParameter TowId = new ObjectParameter("TIDOut", typeof(System.Int32));
                        ObjectParameter ReceivedDateTime = new ObjectParameter("ReceivedDateTimeOut", typeof(System.String));
                        ObjectParameter TCN = new ObjectParameter("TCNOut", typeof(System.String));
                        ObjectParameter TowedDateTime = new ObjectParameter("TowedDateTimeOut", typeof(System.String));                        
                        // Zero ids for storage, space, color, make and model are sent as null, so
                        // 0 from the client means "not set". Other optional values go through
                        // Convert, which maps null to 0 or false. The output parameters come last,
                        // in the order Status, TCN, ReceivedDateTime, TowId, TowedDateTime,
                        // matching the function import.
                        objDBContext.FI_Save_Receive_Vehicle(vd.TowingId, vd.StorageId == 0 ? null : vd.StorageId, vd.SpaceId == 0 ? null : vd.SpaceId,
                            vd.StorageStatusId, vd.ColorId == 0 ? (int?)null : vd.ColorId, vd.MakeId == 0 ? (int?)null : vd.MakeId, vd.ModelId == 0 ? (int?)null : vd.ModelId,
                            vd.Year, vd.TowedFrom, vd.Tag, vd.Tcn, vd.Vin, vd.UserId, Convert.ToInt32(vd.LicenseStateId),
                            Convert.ToInt32(vd.VehicleTypeId), Convert.ToInt32(vd.WreckerId), Convert.ToInt32(vd.TowTruckType), Convert.ToInt32(vd.RegYear), Convert.ToInt32(vd.RegMonth), Convert.ToString(vd.TowFromLat), 
                            Convert.ToString(vd.TowFromLong), Convert.ToInt32(vd.TowReasonId), Convert.ToBoolean(vd.IsExtraLabtFee), Convert.ToBoolean(vd.IsExtraDistFee),
                            vd.officer_Name, vd.officerBadge, vd.unit, vd.wreckerTypeId, vd.towedTo, vd.towedToOtherLoc, vd.extraHour, vd.event_Id, vd.crash_Id, vd.case_Id, Status, TCN, ReceivedDateTime,
                            TowId,TowedDateTime);

                        // Status is compared as text, so an int 1 or -2 matches. A null Value
                        // becomes an empty string and takes neither branch.
                        if (Convert.ToString(Status.Value) == "1" || Convert.ToString(Status.Value) == "-2")
                        {

                            // A barcode is drawn when StorageStatusId is 1, using the client's
                            // TCN. It is also drawn when StorageStatusId is 2 and TowingId is 0.
                            // In that case the procedure created the tow, so the TCN and id are
                            // first taken from its outputs.
                            if (vd.StorageStatusId == 1 || (vd.StorageStatusId == 2 && vd.TowingId == 0))
                            {
                                if (vd.StorageStatusId == 2 && vd.TowingId == 0)
                                {
                                    vd.Tcn = Convert.ToString(TCN.Value);
                                    vd.TowingId = Convert.ToInt32(TowId.Value);
                                }
                                byte[] bytes;
                                // An ArgumentException for a TCN that leaves the folder is thrown
                                // outside the inner try, so it lands in the outer catch and
                                // returns "Failure".
                                string barcodeFile = GetBarcodeFilePath(serverPath, vd.Tcn);
                                try
                                {
                                    Bitmap BarCode128 = CreateBarCode("*" + vd.Tcn + "*");

                                    BarCode128.Save(barcodeFile, System.Drawing.Imaging.ImageFormat.Gif);
                                }

                                catch (Exception ex)
                                {
                                    // A drawing or saving error only sets an interim result. If no
                                    // GIF was written, ReadAllBytes then throws and the outer
                                    // catch returns "Failure".
                                    ObjResult = new ReceiveStatus(0, ex.Message.ToString() + "=" + result, 0, 0, 0, "", "", "", 0,"","","");
                                }

                                bytes = File.ReadAllBytes(barcodeFile);

                                // The barcode bytes are stored against the towing id, which for a
                                // newly created tow is the id just read from the TowId output.
                                objDBContext.Save_TCNBarCode(vd.TowingId, bytes);

                                // The GIF is only a staging copy; deleting it keeps the folder
                                // from collecting one file per TCN.
                                File.Delete(barcodeFile);
                            }
                            
                            // Re-reads the stored vehicle to report its location. With several
                            // rows the last row's values are kept; with none, the zeros and empty
                            // names set at the start remain.
                            List<TowDetail> TowZoneOut = objDBContext.FI_VehicleDetail(vd.TowingId).ToList();

                            foreach (var item in TowZoneOut)
                            {
                                SectionId = Convert.ToInt32(item.Section_Id);
                                RowId = Convert.ToInt32(item.Row_Id);
                                SpaceId = Convert.ToInt32(item.Space_Id);
                                SectionName = Convert.ToString(item.SectionName);
                                RowNAme = Convert.ToString(item.RowName);
                                SpaceName = Convert.ToString(item.SpaceName);
                            }                            
                            string appVersion = ConfigurationManager.AppSettings.Get("Version");
                            // Only the setting value "Prod" calls the CAD service. Any other
                            // value, including a missing key (which converts to an empty string),
                            // reports "Success" without calling it.
                            if (Convert.ToString(ConfigurationManager.AppSettings.Get("Version")) == "Prod")
                            {
                                
                                CADResult = objCADServices.CADServiceCall(vd, TStatus);
                            }
                            else
                            {
                                CADResult = "Success";
                            }
                            // Both codes report the TowId output as the towing id, together with
                            // the procedure's dates and TCN.
                            if (Convert.ToString(Status.Value) == "1")
                            {
                                ObjResult = new ReceiveStatus(1, CADResult, SectionId, RowId, SpaceId, SectionName, RowNAme, SpaceName,
                                    Convert.ToInt32(TowId.Value), Convert.ToString(ReceivedDateTime.Value), Convert.ToString(TCN.Value), 
                                    Convert.ToString(TowedDateTime.Value));
                            }
                            else if (Convert.ToString(Status.Value) == "-2")
                            {
                                ObjResult = new ReceiveStatus(-2, CADResult, SectionId, RowId, SpaceId, SectionName, RowNAme, SpaceName,
                                    Convert.ToInt32(TowId.Value), Convert.ToString(ReceivedDateTime.Value), Convert.ToString(TCN.Value), 
                                    Convert.ToString(TowedDateTime.Value));
                            }
                        }
                        else if (Convert.ToString(Status.Value) == "-2")
                        {
                            ObjResult = new ReceiveStatus(-2, "Failure: Space is not available.", 0, 0, 0, "", "", "", 0,"","","");
                        }

                        // Copies the received vehicle into the TOWS database. Any error here is
                        // caught and ignored, so it cannot change the response built above.
                        try
                        {
                            DC_AIMSEntities DBCon = new DC_AIMSEntities();
                            ObjectParameter idOut = new ObjectParameter("TowIdOut", typeof(System.Int32));
                            // Reads the vehicle's plate, descriptions, lot and company by towing
                            // id. If no row is found, nothing is copied.
                            MobGetVehicleDetail_Result TowObj = DBCon.MobGetVehicleDetail(vd.TowingId).FirstOrDefault();

                            if (TowObj != null)
                            {
                                TOWSEntities TowDBCOntext = new TOWSEntities();
                                // A positional SaveTow call with ReferenceId null and SystemId
                                // fixed at 1; the fields this record does not supply are passed as
                                // null. Year goes through Convert.ToInt32, so a null year becomes
                                // 0.
                                TowDBCOntext.SaveTow(TowObj.LicensePlate,
                                    null,
                                    1,
                                    TowObj.StorageStatus,
                                    TowObj.LicenseState,
                                    TowObj.VIN,
                                    Convert.ToInt32(TowObj.Year),
                                    TowObj.MakeDescription,
                                    null,
                                    TowObj.ModelDescription,
                                    null,
                                    null,
                                    null,
                                    TowObj.VehicleTypeDescription,
                                    null,
                                    TowObj.StorageLotName,
                                    null,
                                    TowObj.TowCompanyName,
                                    null,
                                    TowObj.Tow_Date,
                                    null,
                                    null, vd.TowingId, idOut);
                            }
                        }
                        catch (Exception ex1)
                        {

                        }
                    }
                    else
                    {
                        ObjResult = new ReceiveStatus(0, "Failure: Wrong input Format.", 0, 0, 0, "", "", "", 0,"","","");
                    }
                }
                catch
                {
                    // Any exception in the main block, including the invalid-TCN and file-read
                    // errors, returns status 0 with "Failure".
                    ObjResult = new ReceiveStatus(0, "Failure", 0, 0, 0, "", "", "", 0,"","","");
                }
            }
            return ObjResult;

        }

        /// <summary>
        /// Builds the barcode image path for a TCN inside the barcode folder
        /// </summary>
        private static string GetBarcodeFilePath(string folder, string tcn)
        {
            // The folder gets exactly one trailing separator, so the prefix test below cannot
            // match a sibling folder whose name merely starts the same, such as C:\Codes against
            // C:\CodesOld.
            string basePath = Path.GetFullPath(folder + "/");
            basePath = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string filePath = Path.GetFullPath(folder + "/" + tcn + ".gif");
            // The TCN is accepted only if the resolved path stays inside the folder with no
            // separator after the folder prefix. "AB12" gives folder\AB12.gif, "..\x" resolves
            // outside and is rejected, and "sub/x" adds a separator and is rejected.
            if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                || filePath.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, basePath.Length) >= 0)
            {
                throw new ArgumentException("Invalid TCN.");
            }
            return filePath;
        }

        /// <summary>
        /// Generate Barcode for TCN
        /// </summary>
        /// <param name="TCN"></param>
        /// <returns></returns>
        private Bitmap CreateBarCode(string TCN)
        {
            // The 1x1 bitmap exists only to provide a Graphics object for measuring. The real
            // bitmap is then sized to the measured text so the barcode is not clipped.
            Bitmap objBitmap = new Bitmap(1, 1);
            // The drawing is the TCN text set in this named 60-point font, so the output depends
            // on that font being available on the server.
            Font ThisFont = new Font("Free 3 of 9", 60, FontStyle.Regular, GraphicsUnit.Point);
            Graphics objGraphics = Graphics.FromImage(objBitmap);
            SizeF Startsize = objGraphics.MeasureString(TCN, ThisFont);
            objBitmap = new Bitmap(objBitmap, Startsize.ToSize());
            objGraphics = Graphics.FromImage(objBitmap);

            objGraphics.Clear(Color.White);

            // Single-bit rendering avoids anti-aliased grey edges, which keeps the marks pure
            // black on the white background.
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;

            objGraphics.DrawString(TCN, ThisFont, new SolidBrush(Color.Black), 0, 0);

            objGraphics.Flush();

            // The font and graphics are released here, while the returned bitmap is left to the
            // caller.
            ThisFont.Dispose();
            objGraphics.Dispose();

            return objBitmap;
        }
    }

    /// <summary>
    /// GET Success=1 Failure=0
    /// POST Success=1 Failure=0 Existing=-1 NoSpace=-2
    /// </summary>
    public class ReceiveStatus
    {
        /// <summary>
        /// POST builds failure results by passing zeros and empty strings for the location, id, TCN
        /// and date fields.
        /// </summary>
        public ReceiveStatus(int statusId, string message, int sectionId, int rowId, int spaceId, string sectionName, string rowName, string spaceName, int TID, string VehReceivedDate, string tcn, string VehTowedDate)
        {
            this.StatusId = statusId;
            this.Message = message;
            this.SectionId = sectionId;
            this.RowId = rowId;
            this.SpaceId = spaceId;
            this.SectionName = sectionName;
            this.RowName = rowName;
            this.SpaceName = spaceName;
            this.TowingId = TID;
            this.VehicleRecievedDate = VehReceivedDate;
            this.VehicleTowedDate = VehTowedDate;
            this.TCN = tcn;
        }
        public int StatusId { get; set; }
        public string Message { get; set; }
        public int SectionId { get; set; }
        public int RowId { get; set; }
        public int SpaceId { get; set; }
        public string SectionName { get; set; }
        public string RowName { get; set; }
        public string SpaceName { get; set; }
        public int TowingId { get; set; }
        public string VehicleRecievedDate { get; set; }
        public string TCN { get; set; }
        public string VehicleTowedDate { get; set; }
    }
}
