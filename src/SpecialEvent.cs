/*
 * Pairs a special event's integer identifier with its description text.
 */
namespace RalbeRen
{
    public partial class SpecialEvent
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
    }
}
