/*
 * Holds one towed vehicle as seen by a citizen lookup: towing id, phone, plate, state, VIN,
 * storage location, status and lot address, and towed, received and released dates.
 */
namespace RalbeRen
{
    using System;
    
    public class GetTowedCitizen_Result
    {
        public int Towing_Id { get; set; }
        public string Phone { get; set; }
        public string Line2 { get; set; }
        public Nullable<int> StorageStatusId { get; set; }
        public Nullable<int> RecordTypeId { get; set; }
        public string LicStateName { get; set; }
        public string Vin { get; set; }
        public string LicensePlate { get; set; }
        /// <summary>
        /// The dates are strings, so any parsing or formatting of them happens outside this type.
        /// </summary>
        public string TowedDate { get; set; }
        public string ReceivedDate { get; set; }
        public string ReleasedDate { get; set; }
        public string StorageLocation { get; set; }
        public string StorageStatus { get; set; }
        public string StorageLotAddress { get; set; }
        public string towed_Street_name { get; set; }
        /// <summary>
        /// Is_Blocked and Hold_Released are strings, not bools.
        /// </summary>
        public string Is_Blocked { get; set; }
        public string Hold_Released { get; set; }
        /// <summary>
        /// A separate string next to Vin; nothing in this type derives one from the other.
        /// </summary>
        public string MaskedVin { get; set; }
    }
}
