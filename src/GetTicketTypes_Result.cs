/*
 * Pairs a numeric ticket type id with its description text.
 */
namespace RalbeRen
{
    public class GetTicketTypes_Result
    {
        public int TicketTypeId { get; set; }
        public string Description { get; set; }
    }
}
