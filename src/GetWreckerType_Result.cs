/*
 * Pairs a numeric wrecker type id with its description text.
 */
namespace RalbeRen
{
    public class GetWreckerType_Result
    {
        public int WreckerTypeId { get; set; }
        public string Description { get; set; }
    }
}
