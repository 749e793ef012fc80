/*
 * Holds one request notification row: its TCN and request time as text, a required dispatch id,
 * and optional status, towing and request ids. It also carries a nullable show flag and display
 * text such as company, status and officer.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SelectRequestNotification_Result
    {
        public string TCN { get; set; }
        public string RequestDateTime { get; set; }
        public Nullable<int> StatusId { get; set; }
        public int DispatchId { get; set; }
        public Nullable<int> TowingId { get; set; }
        public Nullable<int> RequestId { get; set; }
        public Nullable<bool> ShowNotification { get; set; }
        public string TowCompany { get; set; }
        public string Status { get; set; }
        public string TowedFrom { get; set; }
        public string OfficerName { get; set; }
        public string SNote { get; set; }
    }
}
