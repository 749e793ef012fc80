/*
 * Holds one auction sale record. It brings together the vehicle, the sale schedule, buyer and
 * bidder, the bid with its percentage fee and fee discount, the title recipient's phone and
 * address, and storage and condition details.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_Auction_Details_DC_New_Result
    {
        public string VEHICLE_VINNUM { get; set; }
        public Nullable<int> TOWING_ID { get; set; }
        /// <summary>
        /// SCHEDULE_ID is required while TOWING_ID may be null, so a row can carry a schedule with
        /// no tow.
        /// </summary>
        public int SCHEDULE_ID { get; set; }
        public Nullable<int> BUYER_ID { get; set; }
        public Nullable<int> BIDDER_ID { get; set; }
        /// <summary>
        /// The bid, fee and discount are separate nullable decimals, and none of them is derived
        /// from the others.
        /// </summary>
        public Nullable<decimal> BID_AMOUNT { get; set; }
        public Nullable<decimal> PERCENTAGE_FEE { get; set; }
        public Nullable<decimal> FEE_DISCOUNT { get; set; }
        public Nullable<int> CREATED_BY { get; set; }
        public Nullable<int> MODIFIED_BY { get; set; }
        public Nullable<System.DateTime> AUCTION_DATE { get; set; }
        public string TCN { get; set; }
        public string SALE_NUM { get; set; }
        public string YEAR_OF_MAKE { get; set; }
        public string MAKE_DESC { get; set; }
        public string MOD_DESC { get; set; }
        public string BIDDER_NAME { get; set; }
        public string TITLE_TO { get; set; }
        public string ALTTITLE { get; set; }
        public string RT_PHONE_NO { get; set; }
        public string ZIP { get; set; }
        public string RT_ADDRESS { get; set; }
        public string RT_CITY { get; set; }
        /// <summary>
        /// RT_STATE_ID and conditionId are plain ints and read as 0 when unset.
        /// </summary>
        public int RT_STATE_ID { get; set; }
        public Nullable<int> AUCTION_DETAILS_ID { get; set; }
        public string BIDDER_NUM { get; set; }
        public Nullable<int> STORAGE_STATUS_ID { get; set; }
        public Nullable<bool> IsEAuction { get; set; }
        public string ConditionName { get; set; }
        public int conditionId { get; set; }
        public string Bidder_Address { get; set; }
        /// <summary>
        /// The advertisement date is text, unlike the nullable DateTime AUCTION_DATE.
        /// </summary>
        public string advertisement_date { get; set; }
    }
}
