/*
 * Serves the catalogue of damage types and the damages noted against a towing, and records new
 * noted damages. Both reads run a stored procedure and copy each row into a model, adding one
 * placeholder with -2 values when nothing comes back. They swallow exceptions and return whatever
 * list was built up to that point. The write calls a save procedure once per posted item and
 * reports a Status of 1 or 0.
 */
using RalbeRen.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Text.RegularExpressions;
using System.Web.Security.AntiXss;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class DamageTypeController : ApiController
    {
        [HttpGet()]
        public IEnumerable<Damage_Types> GET()
        {
            List<Damage_Types> objdamagetypeslist = new List<Models.Damage_Types>();

            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();

                var data = db.FI_DamageTypes().ToList();
                if (data.Count > 0)
                {
                    foreach (var obj in data)
                        objdamagetypeslist.Add(new Damage_Types(obj.DamageId, obj.Description));
                }
                else
                {
                    objdamagetypeslist.Add(new Damage_Types(-2, "No Record Found"));

                }
            }
            catch (Exception)
            {
            }
            // After an exception, the list may be empty or may hold only the rows added before it.
            return objdamagetypeslist;
        }
        [HttpGet()]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Damage_Details> GET([Required][Display(Description = "Get Damage Details", ShortName = "Get Damage Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? TowingId)
        {
            List<Damage_Details> objdamagednotelist = new List<Models.Damage_Details>();

            try
            {
                // A null TowingId skips every branch and returns an empty list, not a placeholder.
                if (TowingId.HasValue)
                {
                    String sanitizedText = AntiXssEncoder.HtmlEncode(Convert.ToString(TowingId), false);
                    Regex checkRegex = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection matches = checkRegex.Matches(sanitizedText);

                    if (matches.Count == 0)
                    {
                        DC_AIMSEntities db = new DC_AIMSEntities();

                        var data = db.FI_DamageDetails(TowingId).ToList();

                        if (data.Count > 0)
                        {
                            foreach (var obj in data)
                                objdamagednotelist.Add(new Damage_Details(obj.DamageNotedId,
                                                                          obj.TowingId,
                                                                          obj.DamageId,
                                                                          obj.PartId
                                                                          ));
                        }
                        else
                        {
                            // With no rows, one item with all four ids set to -2 stands in for the
                            // result.
                            objdamagednotelist.Add(new Damage_Details(-2, -2, -2, -2));

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return objdamagednotelist;

        }

        [HttpPost()]
        [System.Web.Mvc.ValidateInput(true)]
        public Status POST([Required(AllowEmptyStrings = false)]List<Damages_Noted> DN)
        {
            Status status = null;
            try
            {
                // Only the first item's DamageId is screened; an empty list makes DN[0] throw and
                // a null list throws too, and both are answered as Failure.
                String sanitizedText = AntiXssEncoder.HtmlEncode(DN[0].DamageId.ToString(), false);
                Regex checkRegex = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                MatchCollection matches = checkRegex.Matches(sanitizedText);
                if (matches.Count == 0)
                {
                    DC_AIMSEntities db = new DC_AIMSEntities();

                    // Each item is saved with a separate procedure call; if one throws, later
                    // items are not attempted and the response is Failure.
                    foreach (Damages_Noted obj in DN)
                    {
                        db.FI_SaveDamages(obj.TowingId, obj.DamageId, obj.PartId, obj.UserId);
                    }

                    // Success is set only after every call returns without an exception.
                    status = new Status(1, "Success");
                }
            }
            catch (Exception)
            {
                status = new Status(0, "Failure");
            }
            return status;
        }


    }
}
