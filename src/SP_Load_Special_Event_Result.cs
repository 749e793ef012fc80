/*
 * Pairs a special event's integer identifier with its description text.
 */
namespace RalbeRen
{
    public partial class SP_Load_Special_Event_Result
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
    }
}
