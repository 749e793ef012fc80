/*
 * Holds one dispatch record as a flat row: wrecker and operator, tow reason and event, vehicle
 * identity, tow-from and tow-to places, dispatch and delivery times, and officer and case
 * references. Many integer codes sit beside a matching text field, such as Wrecker_Id with
 * Wrecker_Name. Most fields are nullable, and the few that are not read as 0 or false when never
 * set.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SP_Select_Dispatch_Result
    {
        public Nullable<int> Wrecker_Id { get; set; }
        public string Wrecker_Name { get; set; }
        public string Operater_Name { get; set; }
        public Nullable<int> Tow_Reason_Id { get; set; }
        public Nullable<int> Crane_Operater_Id { get; set; }
        public Nullable<int> Special_Event_Id { get; set; }
        public string Tag_No { get; set; }
        /// <summary>
        /// Held as a nullable int, unlike the string Tag_No and Vin_Num beside it.
        /// </summary>
        public Nullable<int> License_State { get; set; }
        public string State_Name { get; set; }
        public string Vin_Num { get; set; }
        public Nullable<int> Year { get; set; }
        /// <summary>
        /// Make, Model and Color are nullable integers here, while the string fields MakeName,
        /// ModelName and ColorName come further down.
        /// </summary>
        public Nullable<int> Make { get; set; }
        public Nullable<int> Model { get; set; }
        public Nullable<int> Color { get; set; }
        public Nullable<bool> Damage_Notified { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        /// <summary>
        /// A plain int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int Storage_Lot_Id { get; set; }
        public string Location_Name { get; set; }
        /// <summary>
        /// The arrival time is a string, while the depart and delivery times around it are nullable
        /// DateTime values, so no parsing or format check applies to it.
        /// </summary>
        public string Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Dispatch_Depart_Date_Time { get; set; }
        /// <summary>
        /// Nullable bool: null, true and false are three distinct states.
        /// </summary>
        public Nullable<bool> Delete_Flag { get; set; }
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time { get; set; }
        /// <summary>
        /// Dispatch_Id is required, while Primary_Dispatch_Id below may be null.
        /// </summary>
        public int Dispatch_Id { get; set; }
        public string Violation_Info { get; set; }
        public string Comments { get; set; }
        public Nullable<int> Tow_Type_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Dispatch_Type_Id { get; set; }
        public string Tow_Type { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> State_Id { get; set; }
        public string TCN { get; set; }
        public string UserName { get; set; }
        public string TicketNumber { get; set; }
        public Nullable<int> UnitStatusId { get; set; }
        public Nullable<int> WreckerUnitId { get; set; }
        public string WreckerUnitName { get; set; }
        public string TowReason { get; set; }
        public string SpecialEvent { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string ColorName { get; set; }
        public Nullable<int> Primary_Dispatch_Id { get; set; }
        public Nullable<int> TowReasonCatId { get; set; }
        public string TowReasonCat { get; set; }
        public Nullable<int> TowFromCivicNum { get; set; }
        public Nullable<int> TowToCivicNum { get; set; }
        public string Other_Event { get; set; }
        public Nullable<int> Unit_Id { get; set; }
        public Nullable<int> Crane_Type_Id { get; set; }
        public string TowRotationType { get; set; }
        public Nullable<int> Created_By { get; set; }
        /// <summary>
        /// ZoneId, TowedLocationTypeId, BeatId and IsFirstOnFreeway are non-nullable and default to
        /// 0 or false.
        /// </summary>
        public int ZoneId { get; set; }
        public Nullable<System.DateTime> AcceptDateTime { get; set; }
        public Nullable<int> StatusId { get; set; }
        public int TowedLocationTypeId { get; set; }
        public int BeatId { get; set; }
        public bool IsFirstOnFreeway { get; set; }
        /// <summary>
        /// Coordinates are kept as text, so no numeric range is enforced.
        /// </summary>
        public string TowedFrm_Lat { get; set; }
        public string TowedFrm_Long { get; set; }
        public Nullable<System.DateTime> RequestDateTime { get; set; }
        public string Unit { get; set; }
        public Nullable<int> WreckerTypeId { get; set; }
        public Nullable<int> TowedTo { get; set; }
        public string TowedToOtherLoc { get; set; }
        public string Officer_Name { get; set; }
        public string OfficerBadge { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<bool> is_stolen { get; set; }
        /// <summary>
        /// The event, crash and case references are free strings.
        /// </summary>
        public string Event_Id { get; set; }
        public string Crash_Id { get; set; }
        public string Case_Id { get; set; }
    }
}
