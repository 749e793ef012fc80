/*
 * Returns the states of a country. CountryId must be present, its text is HTML-encoded and
 * screened for markup characters and letters, and FI_States rows are mapped to Models.States.
 * Failed input produces a single -2 row with a message, and exceptions are rethrown.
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
    public class StatesController : ApiController
    {
        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Models.States> Get([Required()][Display(Description = "Get State Details", ShortName = "Get State Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? CountryId)
        {

            List<Models.States> details = new List<Models.States>();
            try //for exception handling ******Must
            {
                // Without a CountryId the caller gets the -2 'Failure: Wrong input Format.' row
                // rather than any states.
                if (CountryId.HasValue)
                {
                    // Despite its name, this variable holds the encoded CountryId. For a CountryId
                    // of 1 it is '1', which matches none of the screened characters, so the query
                    // runs.
                    string enc_Storage_Id = AntiXssEncoder.HtmlEncode(Convert.ToString(CountryId), false);
                    Regex r = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection mc = r.Matches(enc_Storage_Id);
                    if (mc.Count == 0) // Success
                    {

                        DC_AIMSEntities entities = new DC_AIMSEntities();
                        // A country with no states gives an empty list, not a marker row.
                        var res = entities.FI_States(CountryId).ToList();
                        foreach (TowStates result in res)
                        {
                            details.Add(new Models.States(result.State_Id, result.State_Name));
                        }
                    }
                    else
                    {
                        details.Add(new Models.States(-2, "Failure: Wrong input Format."));
                    }
                }
                else
                {

                    details.Add(new Models.States(-2, "Failure: Wrong input Format."));
                }
            }
            catch (Exception) { throw; }
            return details;
        }
    }
}
