/*
 * Holds one row of auction listing values. With no parameterless constructor, the constructor
 * below is the only way to create an instance, and it copies each argument into the matching
 * property.
 */
using System;


namespace RalbeRen.Models
{
	public class SelectAuctionDetails
	{
		public System.Nullable<int> TOWING_ID { get; set; }
		public System.Nullable<int> BIDDER_ID { get; set; }
		public System.Nullable<int> STORAGE_STATUS_ID { get; set; }
		public string advertisement_date { get; set; }
		public string BIDDER_NAME { get; set; }
		public System.Nullable<decimal> BID_AMOUNT { get; set; }
		public string TCN { get; set; }
		public string VEHICLE_VINNUM { get; set; }
		public string YEAR_OF_MAKE { get; set; }
		public string MAKE_DESC { get; set; }

		/// <summary>
		/// Arguments map by position, so ADVERTISEMENT_DATE lands in advertisement_date. The three
		/// ids and the bid amount are nullable and may be passed as null.
		/// </summary>
		public SelectAuctionDetails(int? towing_id, int? bidder_id, int? storage_status_id, string ADVERTISEMENT_DATE, string bidder_name, decimal? bid_amount, string tcn, string vehicle_vinnum, string year_of_make, string make_desc)
		{
			this.TOWING_ID = towing_id;
			this.BIDDER_ID = bidder_id;
			this.STORAGE_STATUS_ID = storage_status_id;
			this.advertisement_date = ADVERTISEMENT_DATE;
			this.BIDDER_NAME = bidder_name;
			this.BID_AMOUNT = bid_amount;
			this.TCN = tcn;
			this.VEHICLE_VINNUM = vehicle_vinnum;
			this.YEAR_OF_MAKE = year_of_make;
			this.MAKE_DESC = make_desc;
		}
	}
}
