/*
 * Holds one vehicle's auction record. It carries VIN, TCN, sale number, year, make and model, and
 * the bid with its bidder, buyer, fee and discount. It also holds title and contact address
 * fields, condition, storage status, and auction and advertisement dates.
 */
namespace RalbeRen
{
    using System;
    
    public class MobSelectAuctionDetails_Result
    {
        public string VEHICLE_VINNUM { get; set; }
        public Nullable<int> TOWING_ID { get; set; }
        /// <summary>
        /// SCHEDULE_ID is a required int, while TOWING_ID and AUCTION_DETAILS_ID may be null.
        /// </summary>
        public int SCHEDULE_ID { get; set; }
        public Nullable<int> BUYER_ID { get; set; }
        public Nullable<int> BIDDER_ID { get; set; }
        /// <summary>
        /// These are nullable decimals. A calculation that includes a null gives null: with
        /// BID_AMOUNT 1000 and FEE_DISCOUNT null, BID_AMOUNT - FEE_DISCOUNT is null, not 1000.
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
        /// RT_STATE_ID is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int RT_STATE_ID { get; set; }
        public Nullable<int> AUCTION_DETAILS_ID { get; set; }
        public string BIDDER_NUM { get; set; }
        public Nullable<int> STORAGE_STATUS_ID { get; set; }
        public Nullable<bool> IsEAuction { get; set; }
        public string ConditionName { get; set; }
        /// <summary>
        /// conditionId is a required int stored next to the ConditionName text.
        /// </summary>
        public int conditionId { get; set; }
        public string Bidder_Address { get; set; }
        /// <summary>
        /// advertisement_date is a string, while AUCTION_DATE is a nullable DateTime.
        /// </summary>
        public string advertisement_date { get; set; }
    }
}
