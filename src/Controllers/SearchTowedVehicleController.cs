/*
 * Groups tow-search lookups under the SearchTowedVehicle route prefix. Each action creates a
 * DC_AIMSEntities context and returns an import's rows, or its first row, directly. None of the
 * actions catch exceptions, so database failures surface through Web API's own error handling.
 * GetVehicleDetail combines several import results into one VehicleList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Security;

namespace RalbeRen.Controllers{
    [RoutePrefix("SearchTowedVehicle")]
    public class SearchTowedVehicleController : ApiController
    {


        [HttpGet]
        [Route("GetTowedCitizen")]
        public GetTowedCitizen_Result GetTowedCitizen(string PlateNum,string Vin)
        {
        DC_AIMSEntities entities = new DC_AIMSEntities();
        // FirstOrDefault yields null when no tow matches the plate and VIN, and the caller
        // receives that null as the response.
        var result = entities.GetTowedCitizen(PlateNum, Vin).FirstOrDefault();
        return result;
        }

         [HttpGet]
        [Route("GetTowingRates")]
        public List<Select_Rates1_Result> GetTowingRates(int TowingId)
        {
         DC_AIMSEntities entities = new DC_AIMSEntities();
         var result = entities.Select_Rates1(TowingId).ToList();
         return result;
        }

        [HttpGet]
        [Route("SearchTow")]
        public List<SearchTow_Result> SearchTow(int? page_number, int? page_size, string sortColumn, string sortOrder, string storageId, string vehPlateNum, string vehVinNum, string make, string year, string topColor, string start_Date, string end_Date, string towReason, string is_Blocked, string tow_Status, string impound_Num, string storage_Cat, string driver_Name, string owner_Name, int? wrecker_Id, string requested_By, string created_by, string towedfrom, string receiveddate, string storagestatus, string ViolationNum)
        {
         DC_AIMSEntities entities = new DC_AIMSEntities();
         // Arguments are passed by position. Their order must stay in step with the SearchTow
         // import's parameters, or filters land on the wrong columns.
         var result = entities.SearchTow(page_number, page_size, sortColumn, sortOrder, storageId, vehPlateNum, vehVinNum, make, year, topColor, start_Date, end_Date, towReason, is_Blocked, tow_Status, impound_Num, storage_Cat, driver_Name, owner_Name, wrecker_Id, requested_By, created_by, towedfrom, receiveddate, storagestatus, ViolationNum).ToList();
         return result;
        }


        [HttpGet]
        [Route("GetVehicleDetail")]
        public Models.VehicleList GetVehicleDetail(int TowingId)
        {
            DC_AIMSEntities entities = new DC_AIMSEntities();
            List<Select_Rates1_Result> rateList = entities.Select_Rates1(TowingId).ToList();
            var result = entities.GetVehicleDetail(TowingId).ToList();
            var listofOwners = entities.GetOwnerDetails(TowingId).ToList();
            List<GetLienDetails_Result> listofLienHolders = entities.GetLienDetails(TowingId).ToList();
            Models.VehicleList vehListValue = new Models.VehicleList();

            // Owners and lien holders are attached only when a vehicle row exists. Otherwise the
            // VehicleList keeps its default members, even though both lists were queried.
            if (result.Count > 0)
            {

                vehListValue.VehicleDetails = result.FirstOrDefault();
                vehListValue.OwnerList = listofOwners;
                vehListValue.LienList = listofLienHolders;
            }
            return vehListValue;
            
        }
     [HttpGet]
        [Route("GetTowedVehicleDetails")]
        public GetVehicleDetails_Result GetTowedVehicleDetails(int TowingId)
        {
         DC_AIMSEntities entities = new DC_AIMSEntities();
         // Returns null when GetVehicleDetails finds nothing for the TowingId.
         var result = entities.GetVehicleDetails(TowingId).FirstOrDefault();
         return result;
        }
    }
}
