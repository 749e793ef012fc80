/*
 * Carries one auction entry's bidder, towing, schedule, pricing and state values as settable
 * properties, with no behaviour of its own.
 */
using System;


namespace RalbeRen.Models
{
	public class AuctionDetail
	{
		/// <summary>
		/// Most numeric members are nullable so an absent value stays null; Id and IsSalvage are
		/// not nullable and default to 0 and false.
		/// </summary>
		public System.Nullable<int> Bidder_Id { get; set; }
		public System.Nullable<int> Towing_Id { get; set; }
		public int Id { get; set; }
		public System.Nullable<int> Schedule_Id { get; set; }
		public System.Nullable<decimal> Bid_Amount { get; set; }
		public System.Nullable<decimal> Sale_Price { get; set; }
		public System.Nullable<decimal> Percentage_Fee { get; set; }
		public string Sale_Num { get; set; }
		public string Bidder_Name { get; set; }
		public string TCN { get; set; }
		public string Auction_Date { get; set; }
		public string RT_DL_No { get; set; }
		public Nullable<int> RT_State_Id { get; set; }
		public Nullable<int> Storage_Status { get; set; }
		public string StateCode { get; set; }
		public bool IsSalvage { get; set; }
	}
}
