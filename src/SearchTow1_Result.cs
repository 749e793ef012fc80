/*
 * Holds one tow search row: an integer tow id plus text for identity, status, vehicle, received
 * date, reason and origin. The blocked and stolen markers are strings, not bools, and TotalCount
 * is a nullable int.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SearchTow1_Result
    {
        public int Towing_Id { get; set; }
        public string ICN { get; set; }
        public string Status { get; set; }
        public string License_Plate { get; set; }
        public string Vin { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string Received_Date { get; set; }
        public string Is_Blocked { get; set; }
        public string Tow_Reason { get; set; }
        public string Towed_From { get; set; }
        public string Is_Stolen { get; set; }
        public Nullable<int> TotalCount { get; set; }
    }
}
