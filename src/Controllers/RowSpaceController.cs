/*
 * Serves lookups of lot spaces and vehicle types, and frees a tow's space. Each action opens its
 * own DC_AIMSEntities context and calls a function import. Returned rows are mapped into model
 * objects. GET returns a single -2 row with a message, rather than throwing, when inputs are
 * missing or nothing is found. Exceptions are swallowed, so GET, GetFreeSpace and LoadVehicleType
 * return whatever list they had built, and FreeTowSpace returns a Failure status.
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

namespace RalbeRen.Controllers
{
    public class RowSpaceController : ApiController
    {
        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Row_Space> GET(int? storage_Id, int? row_Id, int? select_all)
        {
            List<Row_Space> details = new List<Row_Space>();
            try
            {

                // All three query values are required. If any is missing, the caller gets one -2
                // row reading 'Failure: Wrong input Format.' rather than an empty list.
                if (storage_Id.HasValue && row_Id.HasValue && select_all.HasValue)
                {
                    // Only row_Id is encoded and screened; storage_Id and select_all go to the
                    // query unchecked.
                    string enc_Space_Id = AntiXssEncoder.HtmlEncode(Convert.ToString(row_Id), false);
                    // The character class rejects @, <, >, braces, brackets, semicolon, ampersand,
                    // parentheses and letters. For row_Id 42 the encoded text is '42', nothing
                    // matches, and the query runs.
                    Regex r = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection mc = r.Matches(enc_Space_Id);
                    if (mc.Count == 0) // Success
                    {
                        DC_AIMSEntities entities = new DC_AIMSEntities();
                        var res = entities.FI_LotSpace(storage_Id, row_Id, select_all).ToList();
                        // An empty result becomes a single -2 'No Record Found' row, so callers
                        // see a marker instead of an empty list.
                        if (res.Count > 0)
                        {
                            foreach (RowSpace result in res)
                            {
                                details.Add(new Row_Space(result.Space_Id, result.Space_Name));
                            }
                        }
                        else
                        {
                            details.Add(new Row_Space(-2, "No Record Found"));
                        }
                    }
                    else
                    {

                        details.Add(new Row_Space(-2, "Failure: Wrong input Format."));
                    }
                }
                else
                {
                    details.Add(new Row_Space(-2, "Failure: Wrong input Format."));
                }

            }

            catch (Exception) { }
            return details;
        }
        [HttpGet]
        public Status FreeTowSpace(int TowingId)
        {
            DC_AIMSEntities entities = new DC_AIMSEntities();
            Status status = null;
            try
            {
                // OutStatus is an output parameter that the FreeTowSpace import fills in, so its
                // value is meaningful only after the call returns.
                System.Data.Entity.Core.Objects.ObjectParameter OutStatus = new System.Data.Entity.Core.Objects.ObjectParameter("OutStatus", typeof(System.Int32));
                entities.FreeTowSpace(TowingId, OutStatus);
                // Any positive OutStatus means Success. Zero or a negative value gives Failure,
                // and a value that cannot be converted also ends as Failure through the catch
                // below.
                if (Convert.ToInt32(OutStatus.Value) > 0)
                    status = new Status(1, "Success");
                else
                    status = new Status(0, "Failure");

            }
            catch (Exception) { status = new Status(0, "Failure"); }
            return status;
        }

        [HttpGet]
        public IEnumerable<FreeSpaceDetail> GetFreeSpace(int TowingId, int VehicleTypeId, int StorageId)
        {
            DC_AIMSEntities entities = new DC_AIMSEntities();
            Status status = null;
            List<FreeSpaceDetail> details = new List<FreeSpaceDetail>();
            try
            {
                System.Data.Entity.Core.Objects.ObjectParameter OutStatus = new System.Data.Entity.Core.Objects.ObjectParameter("OutStatus", typeof(System.Int32));
                var sec = entities.GetFreeSpace(TowingId, VehicleTypeId, StorageId).ToList();
                if (sec.Count > 0)
                {
                    foreach (GetFreeSpace_Result res in sec)
                    {
                        // A null SectionId becomes 0 through Convert.ToInt32. An empty result
                        // leaves the list empty, with no marker row, unlike GET.
                        details.Add(new FreeSpaceDetail(res.Space_Id, res.Space_Name, res.Row_Id, res.Row_Name, Convert.ToInt32(res.SectionId), res.SectionName));
                    }
                }

            }
            catch (Exception) { }
            return details;
        }

        [HttpGet]
        public IEnumerable<MasterData> LoadVehicleType()
        {
            List<MasterData> details = new List<MasterData>();
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();

                // Each vehicle type is returned with its id and description. An exception midway
                // returns only the rows added so far.
                var d = entities.LoadVehicleType().ToList();
                foreach (LoadVehicleType_Result result in d)
                {
                    details.Add(new MasterData(result.TypeId, result.Description));
                }
            }

            catch (Exception) { }
            return details;
        }

    }
}
