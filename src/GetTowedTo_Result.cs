/*
 * Pairs a numeric towed-to id with its description text.
 */
namespace RalbeRen
{
    public class GetTowedTo_Result
    {
        public int TowedToId { get; set; }
        public string Description { get; set; }
    }
}
