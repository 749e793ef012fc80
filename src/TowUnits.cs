/*
 * Holds one unit's id, display name and CAD code, unchecked.
 */
namespace RalbeRen
{
    public partial class TowUnits
    {
        public int Unit_id { get; set; }
        public string Unit_Name { get; set; }
        public string CADUnit { get; set; }
    }
}
