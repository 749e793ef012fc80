/*
 * Holds one tow's release record: an integer tow id, with status, vehicle details, who released it
 * and when, all as strings.
 */
namespace RalbeRen
{
    public partial class ReleaseTows
    {
        public int Towing_Id { get; set; }
        public string Status { get; set; }
        public string VIN { get; set; }
        public string TAG { get; set; }
        public string Make { get; set; }
        public string Color { get; set; }
        public string ReleaseBy { get; set; }
        /// <summary>
        /// The release date is plain text, so no date format is checked.
        /// </summary>
        public string ReleasedDate { get; set; }
        public string TCN { get; set; }
    }
}
