/*
 * Pairs a numeric vehicle type id with its description text.
 */
namespace RalbeRen
{
    public class LoadVehicleType_Result
    {
        public int TypeId { get; set; }
        public string Description { get; set; }
    }
}
