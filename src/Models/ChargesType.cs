/*
 * Holds a charge type with its identifier, description and tow fee, the fee kept as text rather
 * than a number.
 */
namespace RalbeRen.Models
{
    public class ChargesType
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string TowFee { get; set; }

        public ChargesType(int typeid, string description, string towFee)
        {
            Id = typeid;
            Description = description;
            TowFee = towFee;
        }
    }
}
