/*
 * Holds one tow search row with the same fields and types as SearchTow1_Result: an integer tow id,
 * text vehicle and status fields, string blocked and stolen markers, and a nullable TotalCount.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SearchTow_Result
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
