/*
 * Handles scanning a vehicle, listing the auction sections of a storage lot, and moving a tow
 * between lot and auction. Each action opens a DC_AIMSEntities context and calls a function
 * import. Unlike the lookup controllers, these actions rethrow any exception, so database errors
 * reach the Web API pipeline instead of becoming placeholder results.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class ScanningController : ApiController
    {
        
        [HttpGet]
        public GetScanData_Result ScanData(string TCN, string ScanType)
        {
            // This object is returned as-is when the query yields no rows, so callers then get an
            // object whose members keep their default values.
            GetScanData_Result vehicleDetails = new GetScanData_Result();
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                var result = entities.GetScanData(TCN, ScanType).ToList();
                // Each row overwrites every copied member, so when there are several rows the last
                // one wins.
                foreach (GetScanData_Result dr in result)
                {
                    vehicleDetails.Towing_Id = dr.Towing_Id;
                    vehicleDetails.Status = dr.Status;
                    vehicleDetails.Storage_Status_Id = dr.Storage_Status_Id;
                    vehicleDetails.DueAmount = dr.DueAmount;
                    vehicleDetails.Location_Name = dr.Location_Name;
                    vehicleDetails.Section_Name = dr.Section_Name;
                    vehicleDetails.Row_Name = dr.Row_Name;
                    vehicleDetails.Space_Name = dr.Space_Name;
                    vehicleDetails.StorageId = dr.StorageId;
                    vehicleDetails.Releaseby = dr.Releaseby;
                    vehicleDetails.ReleaseDate = dr.ReleaseDate;

                }
            }
            catch (Exception) { throw; }
            return vehicleDetails;
        }


        [HttpGet]
        public System.Collections.Generic.IEnumerable<Storage_Section> GET(int StorageId)
        {
            List<Storage_Section> details = new List<Storage_Section>();
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                // Sections arrive in the order the import returns them. An empty result gives an
                // empty list.
                var res = entities.AuctionSection(StorageId).ToList();
                foreach (AuctionSection_Result result in res)
                {

                    details.Add(new Storage_Section(result.Section_Id, result.Section_Name));
                }

            }
            catch (Exception) { throw; }
            return details;
        }

        [HttpGet]
        public Status LotOrAuctionTransfer(string TransferType, int TowingId, int SpaceId, int SectionId)
        {
            Status status;
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
                // LotAuctionTransfer fills ResultStatus as an output parameter.
                System.Data.Entity.Core.Objects.ObjectParameter ResultStatus = new System.Data.Entity.Core.Objects.ObjectParameter("ResultStatus", typeof(System.Int32));
                entities.LotAuctionTransfer(TransferType, Convert.ToInt32(TowingId), Convert.ToInt32(SpaceId), Convert.ToInt32(SectionId), ResultStatus);
                // The value is compared as text, so only a result that prints as '1' counts as
                // Success. Any other value, including null, which converts to an empty string, is
                // Failure.
                if (Convert.ToString(ResultStatus.Value) == "1")
                {
                    status = new Status(1, "Success");
                }
                else
                {
                    status = new Status(0, "Failure");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return status;
        }
    }
}
