/*
 * Returns the rows of a storage section. All three query values must be present, section_Id is
 * HTML-encoded and screened against a character class, and FI_LotRow results are mapped to
 * Section_Row items. Exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Security;
using System.Web.Security.AntiXss;
using RalbeRen.Models;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class SectionRowController : ApiController
    {
        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Section_Row> GET([Required()][Display(Description = "Get Section Row Details", ShortName = "Get Section Row Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? storage_Id, int? section_Id, int? select_all)
        {
            List<Section_Row> details = new List<Section_Row>();
            try
            {
                // A missing value yields one -2 'Failure: Wrong input Format.' row.
                if (storage_Id.HasValue && section_Id.HasValue && select_all.HasValue)
                {
                    string enc_section_Id = AntiXssEncoder.HtmlEncode(Convert.ToString(section_Id), false);
                    Regex r = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection mc = r.Matches(enc_section_Id);
                    // When the screen finds a listed character, nothing is added and an empty list
                    // is returned. For a section id of 7 the text '7' matches nothing, so the
                    // query runs.
                    if (mc.Count == 0) // Success
                    {
                        DC_AIMSEntities entities = new DC_AIMSEntities();
                        var res = entities.FI_LotRow(storage_Id, section_Id, select_all).ToList();
                        // An empty FI_LotRow result also returns an empty list, with no marker
                        // row.
                        foreach (SectionRow result in res)
                        {
                            details.Add(new Section_Row(result.Row_Id, result.Row_Name));
                        }
                    }
                }
                else
                {
                    details.Add(new Section_Row(-2, "Failure: Wrong input Format."));
                }

            }
            catch (Exception) { throw; }
            return details;
        }
    }
}
