/*
 * Holds one vehicle's summary: towing id, plate, state, VIN, year, descriptions of make, model,
 * style and type, storage lot and tow company names, and tow, received and released dates.
 */
namespace RalbeRen
{
    using System;
    
    public class MobGetVehicleDetail_Result
    {
        public int Towing_Id { get; set; }
        public string LicensePlate { get; set; }
        public string StorageStatus { get; set; }
        public string LicenseState { get; set; }
        public string VIN { get; set; }
        public string Year { get; set; }
        public string MakeDescription { get; set; }
        public string ModelDescription { get; set; }
        public string StyleDescription { get; set; }
        public string VehicleTypeDescription { get; set; }
        public string StorageLotName { get; set; }
        public string TowCompanyName { get; set; }
        /// <summary>
        /// ReceivedDate is a nullable DateTime, while Tow_Date and ReleasedDate are strings, so
        /// comparing them needs a conversion first.
        /// </summary>
        public Nullable<System.DateTime> ReceivedDate { get; set; }
        public string Tow_Date { get; set; }
        public Nullable<int> Storage_Status_Id { get; set; }
        public string ReleasedDate { get; set; }
    }
}
