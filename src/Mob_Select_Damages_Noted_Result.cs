/*
 * Pairs a numeric damage id with its description text.
 */
namespace RalbeRen
{
    public class Mob_Select_Damages_Noted_Result
    {
        public int DamageId { get; set; }
        public string Description { get; set; }
    }
}
