namespace RalbeRen
{
    using System;
    
    /// <summary>
    /// Holds one towing auction record: bidder, towing and schedule ids, bid, sale and fee amounts,
    /// sale number, bidder name, TCN, auction date, the RT_DL_No and its state, storage status,
    /// state code and a salvage flag.
    /// </summary>
    public class Mob_Select_Towing_Auction_Details_Result
    {
        public Nullable<int> Bidder_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public int Id { get; set; }
        public Nullable<int> Schedule_Id { get; set; }
        public Nullable<decimal> Bid_Amount { get; set; }
        public Nullable<decimal> Sale_Price { get; set; }
        public Nullable<decimal> Percentage_Fee { get; set; }
        public string Sale_Num { get; set; }
        public string Bidder_Name { get; set; }
        public string TCN { get; set; }
        public string Auction_Date { get; set; }
        public string RT_DL_No { get; set; }
        public Nullable<int> RT_State_Id { get; set; }
        public Nullable<int> Storage_Status { get; set; }
        public string State_Code { get; set; }
        /// <summary>
        /// A plain bool, so an unset value reads as false rather than null.
        /// </summary>
        public bool IsSalvage { get; set; }
    }
}
