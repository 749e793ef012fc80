/*
 * Pairs an auction date string with its numeric auction id.
 */
namespace RalbeRen
{
    public class Mob_Select_Auction_Dates_Result
    {
        public string Auction_Date { get; set; }
        public int Auction_Id { get; set; }
    }
}
