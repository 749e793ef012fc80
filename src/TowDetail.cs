/*
 * Holds the full detail of one tow: tracking and status text, vehicle ids and identity, where it
 * was towed from and to, and its storage place as ids and names. It also carries license and
 * vehicle type, officer and wrecker references, fee flags, and event, crash and case references.
 */
namespace RalbeRen
{
    using System;
    
    public partial class TowDetail
    {
        public int Towing_Id { get; set; }
        public string TCN { get; set; }
        public string Status { get; set; }
        public Nullable<int> Make_Id { get; set; }
        public Nullable<int> Model_Id { get; set; }
        public Nullable<int> Color_Id { get; set; }
        public string VIN { get; set; }
        public string Tow_Date { get; set; }
        /// <summary>
        /// Storage_Id is required while Section_Id, Row_Id and Space_Id may be null, so a vehicle
        /// can sit in a lot without a section, row or space.
        /// </summary>
        public int Storage_Id { get; set; }
        public Nullable<int> Section_Id { get; set; }
        public Nullable<int> Row_Id { get; set; }
        public Nullable<int> Space_Id { get; set; }
        public string Towed_From { get; set; }
        public string TAG { get; set; }
        public string Year { get; set; }
        public string Towed_Street_Name { get; set; }
        public string Other_Storage { get; set; }
        public string LocationName { get; set; }
        public string SectionName { get; set; }
        public string RowName { get; set; }
        public string SpaceName { get; set; }
        /// <summary>
        /// License_state, Vehicle_Type_Id, License_Year, License_Month, Tow_Crane_Type_Id and
        /// Towing_Reason_Id are plain ints, so an unset value reads as 0 rather than null.
        /// </summary>
        public int License_state { get; set; }
        public int Vehicle_Type_Id { get; set; }
        public string VehicleReceivedDate { get; set; }
        /// <summary>
        /// Text here, while SP_Select_Dispatch_Result holds Wrecker_Id as a nullable int.
        /// </summary>
        public string WreckerId { get; set; }
        public string VehicleTowedDate { get; set; }
        public int License_Year { get; set; }
        public int License_Month { get; set; }
        public int Tow_Crane_Type_Id { get; set; }
        public string TowedFromLatitude { get; set; }
        public string TowedFromLongitude { get; set; }
        public int Towing_Reason_Id { get; set; }
        /// <summary>
        /// Both fee flags are plain bools and default to false when unset.
        /// </summary>
        public bool Is_ExtraLabFee { get; set; }
        public bool Is_ExtraDistFee { get; set; }
        public string Unit { get; set; }
        public string Officer_Name { get; set; }
        public string OfficerBadge { get; set; }
        public Nullable<int> WreckerTypeId { get; set; }
        public Nullable<int> TowedTo { get; set; }
        public string TowedToOtherLoc { get; set; }
        public string AVAS { get; set; }
        public Nullable<int> ExtraHour { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }
}
