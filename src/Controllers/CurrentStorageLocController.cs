/*
 * Reads and updates where a towed vehicle sits in storage. GET screens the encoded towing id and
 * asks a stored procedure for the current lot, section, row and space, then wraps the first row in
 * a CurrentTowLocation. POST saves a space for a towing id through another procedure and returns
 * the resulting location. Both report outcomes through the Message and StatusId fields rather than
 * HTTP codes, using empty strings and status 0 for placeholder results.
 */
using RalbeRen.Models;

using System;
using System.Linq;
using System.Web.Http;
using System.Text.RegularExpressions;
using System.Web.Security.AntiXss;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class CurrentStorageLocController : ApiController
    {
        // GET api/CurrentStorageLoc/
        [HttpGet()]
        [System.Web.Mvc.ValidateInput(true)]
        public CurrentTowLocation GET([Required][Display(Description = "Get Current Tow Location Details", ShortName = "Get Current Tow Location Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]int? Towing_Id)
        {
            CurrentTowLocation obj = null;
            try
            {
                if (Towing_Id.HasValue)
                {

                    String sanitizedText = AntiXssEncoder.HtmlEncode(Convert.ToString(Towing_Id), false);
                    Regex checkRegex = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection matches = checkRegex.Matches(sanitizedText);

                    if (matches.Count == 0)
                    {
                        DC_AIMSEntities db = new DC_AIMSEntities();
                        var data = db.FI_CurrentTowLoc(Towing_Id).ToList();
                        // Only the first row is used, even if the procedure returns several.
                        if (data.Count > 0)
                        {
                            var data1 = data.FirstOrDefault();
                            obj = new CurrentTowLocation(data1.StorageLot, data1.Section, data1.Row, data1.Space, data1.StatusId, data1.Message);
                        }
                        else
                            obj = new CurrentTowLocation("", "", "", "", 0, "No Record Found");

                    }
                }
                else
                {
                    obj = new CurrentTowLocation("", "", "", "", 0, "Failure: Wrong input Format.");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return obj;
        }
        // POST api/CurrentStorageLoc/
        [HttpPost()]
        [System.Web.Mvc.ValidateInput(true)]
        public CurrentTowLocation POST([Required(AllowEmptyStrings = false)]TowLoc loc)
        {
            CurrentTowLocation obj = null;
            try
            {
                // A null loc throws here inside the try, so it ends as the Failure result below.
                String sanitizedText = AntiXssEncoder.HtmlEncode(loc.Towing_Id.ToString(), false);
                // This pattern lacks the letter ranges and @ that GET uses, but the encoded text
                // of an int matches neither form.
                Regex checkRegex = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                MatchCollection matches = checkRegex.Matches(sanitizedText);
                if (matches.Count == 0)
                {
                    DC_AIMSEntities db = new DC_AIMSEntities();
                    var data = db.FI_SaveSpace(loc.Towing_Id, loc.Space_Id).ToList();
                    // First throws when the procedure returns no rows, and the catch turns that
                    // into the Failure result.
                    var data1 = data.First();
                    obj = new CurrentTowLocation(data1.StorageLot, data1.Section, data1.Row, data1.Space, data1.StatusId, data1.Message);
                }
            }
            catch (Exception)
            {
                // Every exception, whether from encoding or from the database, is absorbed here
                // instead of being rethrown as in GET.
                obj = new CurrentTowLocation("", "", "", "", 0, "Failure");
            }
            return obj;
        }

    }
}
