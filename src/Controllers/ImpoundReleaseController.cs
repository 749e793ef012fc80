/*
 * Records an impound release posted by a client and reports the outcome as a Status whose code is
 * 1 for success or 0 for failure. The POST action HTML-encodes the towing id and rejects it if it
 * contains any character from a small set of markup and punctuation characters. It then saves the
 * release through FI_SaveImpRelease. After the save it looks up the vehicle's details and, when a
 * record comes back, passes its storage status and release date to UpdateTowingStatus on a
 * separate TOWSEntities context.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Net.Http;
using RalbeRen.Models;
using System.Web.Http.Description;
using Dapper;
using System.Data.Common;
using WebMatrix.WebData;
using System.Web.Security;
using System.Web.Security.AntiXss;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class Status
    {
        public Status(int statusId, String message)
        {
            StatusId = statusId;
            Message = message;
        }
        public int StatusId { get; set; }
        public String Message { get; set; }
    }
    
    public class ImpoundReleaseController : ApiController
    {
        [HttpPost]
        [System.Web.Mvc.ValidateInput(true)]
        public Status POST([Required(AllowEmptyStrings = false)]RalbeRen.Models.ImpoundRelease IR)
        {
            Status status = null; 
            try
            {
                string TowingIdVal = AntiXssEncoder.HtmlEncode(IR.TowingId.ToString(), false);
                Regex only_alNum = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                MatchCollection matches = only_alNum.Matches(TowingIdVal);
                if (matches.Count == 0)
                {
                    DC_AIMSEntities db = new DC_AIMSEntities();
                    db.FI_SaveImpRelease(IR.TowingId, IR.DriverMode, IR.ImpReleaseDate,IR.UserId);
                    // Success is set before the follow-up update runs, so a failure there still
                    // returns code 1 because the inner catch swallows it.
                    status = new Status(1, "Success");

                    try
                    {
                        DC_AIMSEntities db2 = new DC_AIMSEntities();
                        MobGetVehicleDetail_Result obj = db2.MobGetVehicleDetail(IR.TowingId).FirstOrDefault();

                        if (obj!=null)
                        {
                        TOWSEntities db3 = new TOWSEntities();
                        db3.UpdateTowingStatus(IR.TowingId, obj.Storage_Status_Id, 1, obj.ReleasedDate);
                        }
                    }
                    catch (Exception Ex) { }
                }
                else
                {
                    status = new Status(0, "Failure: Wrong input Format.");
                }
            }
            catch (Exception Ex)
            {
                // Any exception from the check or the save becomes a plain failure status, and the
                // exception itself is discarded.
                status = new Status(0, "Failure");
            }

            return status;

        }
    }
}
