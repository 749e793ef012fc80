/*
 * Returns the sections of a storage lot for a tow. All three values are required, Storage_Id is
 * encoded and screened, and FI_LotSection rows become Storage_Section items. Failures here use id
 * 0 rather than -2. Exceptions are swallowed, so the list is returned as it stood when the error
 * occurred.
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
    public class StorageSectionController : ApiController
    {
        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Storage_Section> GET([Required()][Display(Description = "Get Storage Section Details", ShortName = "Get  Storage Section Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? Storage_Id, int? Towing_Id, int? Select_All)
        {
            List<Storage_Section> details = new List<Storage_Section>();
            try
            {
                // Towing_Id and Select_All are checked only for presence before going to the
                // import. The screen below applies to Storage_Id alone.
                if (Storage_Id.HasValue && Towing_Id.HasValue && Select_All.HasValue)
                {
                    string enc_section_Id = AntiXssEncoder.HtmlEncode(Convert.ToString(Storage_Id), false);
                    Regex r = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection mc = r.Matches(enc_section_Id);
                    if (mc.Count == 0) // Success
                    {
                        DC_AIMSEntities entities = new DC_AIMSEntities();
                        // An empty result yields an empty list, with no 'No Record Found' row.
                        var res = entities.FI_LotSection(Storage_Id, Towing_Id, Select_All).ToList();
                        foreach (StorageSection result in res)
                        {
                            details.Add(new Storage_Section(result.Section_Id, result.Section_Name));
                        }
                    }
                    else
                    {
                        // Callers detect rejected input by id 0 with this message, since this
                        // controller does not use -2.
                        details.Add(new Storage_Section(0, "Failure: Wrong input Format."));
                    }
                }
                else
                {
                    details.Add(new Storage_Section(0, "Failure: Wrong input Format."));
                }

            }

            catch (Exception) { }
            return details;
        }
    }
}
