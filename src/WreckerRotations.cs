/*
 * Holds one rotation row. Unlike GetWreckers in the models, SlNo here is an int, Status a string
 * and EnableStatus an int.
 */
namespace RalbeRen
{
    public partial class WreckerRotations
    {
        public int Id { get; set; }
        public int WreckerId { get; set; }
        public string WreckerName { get; set; }
        public int RotDays { get; set; }
        public System.Nullable<int> RotationOrder { get; set; }
        public int SlNo { get; set; }
        public string Status { get; set; }
        public int EnableStatus { get; set; }
    }
}
