/*
 * Holds one tow listing row: an integer tow id and otherwise only strings, including dates,
 * wrecker, storage location and the event, crash and case references.
 */
namespace RalbeRen
{
    public partial class SearchTows
    {
        public int Towing_Id { get; set; }
        public string TAG { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        public string Tow_Date { get; set; }
        public string VIN { get; set; }
        public string TCN { get; set; }
        public string Status { get; set; }
        public string Tow_Reason { get; set; }
        public string Created_Name { get; set; }
        /// <summary>
        /// A string here, although TowLocation and RowSpace hold the space id as an int.
        /// </summary>
        public string Space_Id { get; set; }
        public string Created_Date { get; set; }
        public string WreckerName { get; set; }
        public string Storage_Location { get; set; }
        public string Towed_From { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }
}
