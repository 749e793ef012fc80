/*
 * Searches tows through one function import using tag, VIN, TCN, a date range, location, status,
 * and event, crash or case filters, and maps each row into a Search_Tows model. The filters are
 * passed through as received, and only TAG carries validation attributes. Exceptions are rethrown
 * to the Web API pipeline.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class SearchTowsController : ApiController
    {

        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Search_Tows> GET([Required()][Display(Description = "Get Search Tow Details", ShortName = "Get Search Tow Details")][DataType(DataType.Text, ErrorMessage = "Input type must be string")]string TAG, string VIN, string TCN, string TowStartDate, string TowEndDate, string LocationId, string LocType, int? storage_Status_Id, string event_Id, string crash_Id, string case_Id)
        {
            List<Search_Tows> details = new List<Search_Tows>();
            try //for exception handling ******Must
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                var res = entities.FI_SearchTow(TAG, VIN, TCN, TowStartDate, TowEndDate, LocationId, LocType, storage_Status_Id, event_Id, crash_Id, case_Id).ToList();
                // With no rows the caller gets one placeholder whose Towing_Id is -2 and Status is
                // 'No Record Found', with every other field an empty string.
                if (res.Count > 0) // Success
                {
                    foreach (SearchTows result in res)
                    {
                        // The constructor arguments are positional, so their order must match the
                        // Search_Tows constructor.
                        details.Add(new Search_Tows(result.Towing_Id, result.Status, result.Tow_Date, result.TAG, result.TCN, result.VIN, result.Make, result.Model, result.Color, result.Space_Id, result.Created_Date, result.WreckerName, result.Storage_Location, result.Towed_From, result.Tow_Reason, result.event_Id,result.crash_Id,result.case_Id));
                    }
                }
                else
                {
                    details.Add(new Search_Tows(-2, "No Record Found", "", "", "", "", "", "", "", "", "", "", "", "", "", "","",""));
                }
            }
            catch (Exception) { throw; }
            return details;
        }

    }
}
