/*
 * Reads and saves tow companies. GET maps each Load_Wrecker row onto a TowCompany model. POST
 * sends a TowCompany to FI_Save_Wrecker and returns the wrecker id the import writes to its output
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Security;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    public class TowCompanyController : ApiController
    {

        [HttpGet]
        public IEnumerable<RalbeRen.Models.TowCompany> Get()
        {
            List<RalbeRen.Models.TowCompany> details = new List<RalbeRen.Models.TowCompany>();
            try //for exception handling ******Must
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                // The rows are enumerated straight from the import result, without ToList.
                var res = entities.Load_Wrecker(true);
                foreach (Load_Wrecker_Result result in res)
                {
                    RalbeRen.Models.TowCompany cw = new RalbeRen.Models.TowCompany();
                    cw.TowCompanyId = result.Wrecker_Id;
                    cw.TowCompanyName = result.Wrecker_Name;
                    cw.Address1 = result.Address1;
                    cw.City = result.City;
                    cw.Zip = result.Zip;
                    cw.Code = result.Code;
                    cw.Telephone = result.Telephone;
                    // City licence fields come from the ASL columns and state licence fields from
                    // the TDLR columns. POST sends them back in the same pairing.
                    cw.CityLicAslNum = result.ASL_Num;
                    cw.CityLicAslExpMonth = result.ASL_Expiry_Month;
                    cw.CityLicAslExpYear = result.ASL_Expirty_Year;
                    cw.StateLicAslNum = result.TDLR;
                    cw.StateLicAslExpMonth = result.TDLR_Expiry_Month;
                    cw.StateLicAslExpYear = result.TDLR_Expiry_Year;
                    cw.ContactName = result.Contact_Name;
                    cw.Latitude = result.Latitude;
                    cw.Longitude = result.Longitude;

                    details.Add(cw);

                }

            }
            catch (Exception)
            {
                // On any exception the partly filled list is cleared, so callers get either every
                // company or none.
                details.Clear();
            }
            return details;

        }
        [HttpPost]
        [System.Web.Mvc.ValidateInput(true)]
        public int POST(RalbeRen.Models.TowCompany tc)
        {
            int result = 0;
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                // wid receives the id written by FI_Save_Wrecker.
                System.Data.Entity.Core.Objects.ObjectParameter wid = new System.Data.Entity.Core.Objects.ObjectParameter("wid", typeof(int));

                // Arguments are positional. The nulls fill parameters this model does not supply,
                // so the sequence must match the import's signature exactly.
                entities.FI_Save_Wrecker(tc.TowCompanyId, tc.TowCompanyName, tc.CityLicAslNum, tc.CityLicAslExpMonth,
                                  tc.CityLicAslExpYear, tc.StateLicAslNum, tc.StateLicAslExpMonth, tc.StateLicAslExpYear,
                                  tc.Address1, null, tc.City, tc.State, tc.Zip, tc.Telephone,
                                  tc.Fax, tc.ContactName, null, tc.Email, tc.Website,
                                  null, null, null, tc.Code, tc.NumOfUnits, wid);
                // Unboxing to int throws if wid was left null, and the catch turns that into -1. A
                // null tc also ends at -1, so callers read -1 as failure.
                result = (int)wid.Value;
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }

        

    }
}
