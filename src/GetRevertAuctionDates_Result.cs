/*
 * Holds one auction date row: a text date, a numeric auction id, a nullable closed flag and a
 * nullable DateTime named Auction_Date1.
 */
namespace RalbeRen
{
    using System;
    
    public class GetRevertAuctionDates_Result
    {
        public string Auction_Date { get; set; }
        public int Auction_Id { get; set; }
        public Nullable<bool> Is_Closed { get; set; }
        public Nullable<System.DateTime> Auction_Date1 { get; set; }
    }
}
