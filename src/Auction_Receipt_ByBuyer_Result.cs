/*
 * Plain data holder for one per-buyer receipt row. It has integer ids for towing, the row, buyer
 * and bidder; dates and vehicle details as strings; and decimal amounts for the bid, two fees and
 * the total. No member computes or checks anything, so Total holds whatever value is assigned to
 * it.
 */
namespace RalbeRen
{
    public class Auction_Receipt_ByBuyer_Result
    {
        public int TOWING_ID { get; set; }
        public int ID { get; set; }       
        public string AUCTION_DATE { get; set; }      
        public string PARKING_SLOT { get; set; }       
        public string IMPOUND_NUM { get; set; }
        public string VIN_NUM { get; set; }
        public string PLATE_NUM { get; set; }
        public string LIC_STATE { get; set; }
        public string YEAR { get; set; }
        public string MAKE { get; set; }
        public string MAKE_COLOR_STYLE { get; set; }
        public string MILEAGE { get; set; }
        public string VEHICLE_TOWED_DATE { get; set; }
        public string NOTIFICATION_DATE { get; set; }
        public int Buyer_Id { get; set; }
        public int Bidder_Id { get; set; }
        public int Buyer { get; set; }
        public string Buyer_Name { get; set; }
        public decimal Bid { get; set; }
        public decimal C3_Fee { get; set; }
        public decimal C15_FeeDisc { get; set; }
        public decimal Total { get; set; }
    }
}
