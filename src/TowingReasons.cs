/*
 * Holds a towing reason's integer id, its description, two code strings and a required integer
 * category id.
 */
namespace RalbeRen
{
    public partial class TowingReasons
    {
        public int Towing_Reason_Id { get; set; }
        public string Description { get; set; }
        public string TowModuleCode { get; set; }
        public string CADReason { get; set; }
        public int CategoryId { get; set; }
    }
}
