/*
 * Links a tow's integer id to the integer id of its storage space.
 */
namespace RalbeRen
{
    public partial class TowLocation
    {
        public int Towing_Id { get; set; }
        public int Space_Id { get; set; }
    }
}
