/*
 * Holds dispatch data as settable properties with no logic; checks of values and their meaning are
 * left to whoever reads them. Plain int fields read as zero when a value is missing, while
 * nullable ints and every date stay null. An absent field can therefore show up in two different
 * ways, depending on its type.
 */
using System;

namespace RalbeRen.Models
{
    /// <summary>
    /// A dispatch request as the mobile app posts it and as FI_SP_Select_Dispatch reads it back.
    /// Zero ids mean "not given" and are sent to the procedure as NULL.
    /// </summary>
    public class TowDispatch
    {
        public int DispatchId { get; set; }
        public int WreckerId { get; set; }
        public string OperaterName { get; set; }
        public int Operater_Id { get; set; }
        public int Tow_Reason_Id { get; set; }
        public string TowReason { get; set; }
        public int Special_Event_Id { get; set; }
        public string Tag { get; set; }
        public int State { get; set; }
        public string Vin { get; set; }
        public int Year { get; set; }
        public int Make { get; set; }
        public int Model { get; set; }
        public int Color { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        public string Towed_To_Location { get; set; }
        public int Storage_Lot { get; set; }
        /// <summary>
        /// The four dispatch timestamps are nullable DateTime here, while DispatchTimings in
        /// Lookups holds the same kind of timings as strings.
        /// </summary>
        public Nullable<DateTime> Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<DateTime> Dispatch_Depart_Date_Time { get; set; }
        public Nullable<DateTime> Dispatch_Accept_Date_Time { get; set; }
        public Nullable<DateTime> requestDateTime { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Dispatch_Type is a plain int with no range check. WrecConType's values start at 1, so an
        /// unset value reads as 0, which is not one of them.
        /// </summary>
        public int Dispatch_Type { get; set; }
        public int UnitNo { get; set; }
        public int UnitId { get; set; }
        public int WreckerUnitId { get; set; }
        public int CraneType { get; set; }
        public int RotationalType { get; set; }
        public string ViolationInfo { get; set; }
        public string Comments { get; set; }
        public string Tcn { get; set; }
        public string TicketNum { get; set; }
        public string TowCompanyName { get; set; }
        public int TowingId { get; set; }
        public string TowedFromLat { get; set; }
        public string TowedFromLong { get; set; }
        public string unit { get; set; }
        public string officerName { get; set; }
        public string officerBadge { get; set; }
        /// <summary>
        /// These three are nullable or string, so unlike the plain int ids above they stay null
        /// when absent.
        /// </summary>
        public Nullable<int> wreckerypeId { get; set; }
        public Nullable<int> towToId { get; set; }
        public string towToOther { get; set; }
        /// <summary>
        /// Created_Date is a string, so its format is whatever the source supplies.
        /// </summary>
        public string Created_Date { get; set; }
        public Nullable<int> StatusId { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }

    /// <summary>
    /// A dispatch status change posted by the driver's app.
    /// </summary>
    public class SaveDispatchStatus
    {
        public Nullable<int> dispatchId { get; set; }
        public Nullable<int> statusId { get; set; }
        /// <summary>
        /// The date is a string and both ids are nullable, so missing values arrive as null rather
        /// than zero.
        /// </summary>
        public string date { get; set; }
        public string ModifiedBy { get; set; }
    }

    public class MessageResponse
    {
        /// <summary>
        /// ErrorLine is a plain int and reads 0 when no line is set.
        /// </summary>
        public int ErrorLine { get; set; }
        public string ErrorMessage { get; set; }
    }
}
