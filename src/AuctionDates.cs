/*
 * Holds one auction's integer id and its date, the date stored as text.
 */
namespace RalbeRen
{
    public class AuctionDates
    {
        public int AuctionId { get; set; }       
        public string AuctionDate { get; set; }
    }
}
