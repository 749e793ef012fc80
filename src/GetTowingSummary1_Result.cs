/*
 * Holds four nullable counts: a total, plus received, released and auctioned counts. Any of them
 * may be null.
 */
namespace RalbeRen
{
    using System;
    
    public class GetTowingSummary1_Result
    {
        public Nullable<int> Total { get; set; }
        public Nullable<int> TotalReceivedCount { get; set; }
        public Nullable<int> TotalReleasedCount { get; set; }
        public Nullable<int> TotalAuctionedCount { get; set; }
    }
}
