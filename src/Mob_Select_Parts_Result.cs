/*
 * Pairs a numeric part id with its description text.
 */
namespace RalbeRen
{
    public class Mob_Select_Parts_Result
    {
        public int PartId { get; set; }
        public string Description { get; set; }
    }
}
