using System;
using System.ComponentModel.DataAnnotations;


namespace RalbeRen.Models
{
	public class AuctionAdvDate
	{
		public System.Nullable<int> scheduleId { get; set; }
		public string advDate { get; set; }
		public string storageId { get; set; }
		public string towingId { get; set; }
	}

	/// <summary>
	/// Bidder row used to check a bidder before bidding. Is_Blocked is a string, not a bool, so
	/// callers compare its text value.
	/// </summary>
	public class CheckBidders
	{
		public int Bidder_ID { get; set; }
		public string First_Name { get; set; }
		public string Last_Name { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public string Driver_License { get; set; }
		public string Phone_Number { get; set; }
		public string Address { get; set; }
		public string Address1 { get; set; }
		public string EmailAddress { get; set; }
		public string Is_Blocked { get; set; }
		 

		/// <summary>
		/// Every field is set straight from its parameter. Null strings are kept as null.
		/// </summary>
		public CheckBidders(int bidder_id, string first_name, string last_name, string city, string state, string zip,
			string driver_license, string phone_number, string address, string address1, string emailaddress, string is_blocked)
		{
			this.Bidder_ID = bidder_id;
			this.First_Name = first_name;
			this.Last_Name = last_name;
			this.City = city;
			this.State = state;
			this.Zip = zip;
			this.Driver_License = driver_license;
			this.Phone_Number = phone_number;
			this.Address = address;
			this.Address1 = address1;
			this.EmailAddress = emailaddress;
			this.Is_Blocked = is_blocked;
		}

	}

	/// <summary>
	/// Input for saving a bidder against a schedule and tow. bidder_Id is a string while the
	/// schedule, tow and creator ids are nullable ints, so it may be empty or missing independently
	/// of them.
	/// </summary>
	public class SaveAuctionBidder
	{
		public System.Nullable<int> schedule_Id { get; set; }
		public System.Nullable<int> towing_Id { get; set; }
		public string first_Name { get; set; }
		public string last_Name { get; set; }
		public string middle_Name { get; set; }
		public string city { get; set; }
		public string state { get; set; }
		public string zip { get; set; }
		public string driver_License { get; set; }
		public string phone_Number { get; set; }
		public string address { get; set; }
		public string address1 { get; set; }
		public string emailAddress { get; set; }
		public Nullable<int> created_By { get; set; }
		public Nullable<decimal> bid_Amount { get; set; }
		public string bidder_Id { get; set; }
	}

	/// <summary>
	/// Lookup pair of a reason id and its text, offered when an auction is reverted.
	/// </summary>
	public class RevertReasonList
	{
		public int Reason_Id { get; set; }
		public string Reason_Desc { get; set; }

		public RevertReasonList(int reason_id, string reason_desc)
		{
			this.Reason_Id = reason_id;
			this.Reason_Desc = reason_desc;
		}
	}

	/// <summary>
	/// Auction id and its date shown as text, listed when an auction is reverted.
	/// </summary>
	public class RevertAuctionDates
	{
		public string Auction_Date { get; set; }
		public int Auction_Id { get; set; }

		public RevertAuctionDates(string auction_date, int auction_id)
		{
			this.Auction_Date = auction_date;
			this.Auction_Id = auction_id;
		}
	}

	/// <summary>
	/// Input for moving a tow to another auction. schedule_Id is the current schedule and
	/// nextSchedule_Id the target, with reason_Id or the free-text reason recording why.
	/// </summary>
	public class RescheduleAuction
	{
		public Nullable<int> towing_Id { get; set; }
		public Nullable<int> schedule_Id { get; set; }
		public Nullable<int> reason_Id { get; set; }
		public Nullable<int> created_By { get; set; }
		public string reason { get; set; }
		public Nullable<int> bidder_Id { get; set; }
        public Nullable<int> nextSchedule_Id { get; set; }
	}

	/// <summary>
	/// Like RescheduleAuction, but with no reason. towing_Id is a string here, unlike the int ids
	/// elsewhere.
	/// </summary>
	public class MoveVehicle
	{
		public string towing_Id { get; set; }
		public Nullable<int> schedule_Id { get; set; }
		public Nullable<int> created_By { get; set; }
        public Nullable<int> nextSchedule_Id { get; set; }
	}

	/// <summary>
	/// Class is used to get the auction dates.
	/// </summary>
	public class Auction_Dates
	{
		public int AuctionId { get; set; }
		public string AuctionDate { get; set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="auctionid"></param>
		/// <param name="auctiondate"></param>
		public Auction_Dates(int auctionid, string auctiondate)
		{
			AuctionId = auctionid;
			AuctionDate = auctiondate;
		}
	}

	/// <summary>
	/// One vehicle row on an auction schedule, with its storage space name and condition id.
	/// </summary>
	public class Auction_Schedule
	{
		public int TowingId { get; set; }
		public string SaleNum { get; set; }
		public string TCN { get; set; }
		public string Vin { get; set; }
		public string Tag { get; set; }
		public string State { get; set; }
		public string Year { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public string SpaceName { get; set; }
		public int ConditionId { get; set; }

		 
		/// <summary>
		/// The condition id is the last parameter, matching ConditionId.
		/// </summary>
		public Auction_Schedule(int towingId, string salenum, string tcn, string vin, string tag, string state, string year, string make, string model, string spacename,int CondId)
		{
			this.TowingId = towingId;
			this.SaleNum = salenum;
			this.TCN = tcn;
			this.Vin = vin;
			this.Tag = tag;
			this.State = state;
			this.Year = year;
			this.Make = make;
			this.Model = model;
			this.SpaceName = spacename;
			this.ConditionId = CondId;
		}
	}

	/// <summary>
	/// Request to place a tow on an auction. The DataType attributes act only as display hints, so
	/// their messages do not check that the values are integers.
	/// </summary>
	public class Schedule_Auction
	{
		[DataType(DataType.PhoneNumber, ErrorMessage = "AuctionId should be integer")]
		[Required]
		public int AuctionId { get; set; } 

		[DataType(DataType.PhoneNumber, ErrorMessage = "TowingId should be integer")]
		[Required]
		public int TowingId { get; set; }

		[DataType(DataType.Text, ErrorMessage = "ActionDate should be integer")]
		[Required]
		public string AuctionDate { get; set; }

		[DataType(DataType.Text, ErrorMessage = "SaleNumber should be integer")]
		[Required]
		public string SaleNum { get; set; } 

		[DataType(DataType.PhoneNumber, ErrorMessage = "UserId should be integer")]
		[Required]
		public int UserId { get; set; } 

		/// <summary>
		/// No Required attribute here, so when the value is absent it binds as 0.
		/// </summary>
		public int ConditionId{get;set;}
	}

	/// <summary>
	/// Latest known position of a driver on a tow. Latitude and longitude are nullable for a driver
	/// with no recorded fix. IsOccupied is text.
	/// </summary>
	public class CurrentLocation
	{
		public int DriverId { get; set; }
		public int TowingId { get; set; }
		public string Phone { get; set; }
		public string Name { get; set; }
		public double? Latitude { get; set; }
		public double? Longiture { get; set; }
		public string OnLocationDate { get; set; }
		public string IsOccupied { get; set; }
		public string WreckerName { get; set; }
		public int WreckerId { get; set; }

		/// <summary>
		/// The arguments map by position: lat to Latitude, log to Longiture, LDate to
		/// OnLocationDate.
		/// </summary>
		public CurrentLocation(int DId, int TId, string Ph, string name, double? lat, double? log,
		  string LDate, string isOccupied, string wreckername = null, int wreckeid = 0)
		{
			this.DriverId = DId;
			this.TowingId = TId;
			this.Phone = Ph;
			this.Name = name;
			this.Latitude = lat;
			this.Longiture = log;
			this.OnLocationDate = LDate;
			this.IsOccupied = isOccupied;
			this.WreckerName = wreckername;
			this.WreckerId = wreckeid;
		}
	}

	/// <summary>
	/// One point on a driver's route. All values are nullable, unlike CurrentLocation, and the time
	/// is a DateTime rather than text.
	/// </summary>
	public class DriverRoute
	{
		public int? DriverId { get; set; }
		public int? TowingId { get; set; }
		public string Phone { get; set; }
		public string Name { get; set; }
		public double? Latitude { get; set; }
		public double? Longiture { get; set; }
		public DateTime? OnLocationDate { get; set; } 
	}

	/// <summary>
	/// Where a towed vehicle sits in storage, down to the space. StatusId and Message report the
	/// result of the lookup to the caller.
	/// </summary>
	public class CurrentTowLocation
	{
		public string StorageLot { get; set; }
		public string Section { get; set; }
		public string Row { get; set; }
		public string Space { get; set; }
		public int StatusId { get; set; }
		public string Message { get; set; }

		public CurrentTowLocation(string storagelot, string section, string row, string space, int status,
			string message)
		{
			this.StorageLot = storagelot;
			this.Section = section;
			this.Row = row;
			this.Space = space;
			this.StatusId = status;
			this.Message = message;
		}
	}

	/// <summary>
	/// This class contains the towing id and space id
	/// </summary>
	public class TowLoc
	{
		/// <summary>
		/// Unique integer ID for each vehicle got towed.  It is autoincrement
		/// </summary>
		[DataType(DataType.PhoneNumber, ErrorMessage = "TowingId should be integer")]
		[Required]
		public int Towing_Id;

		/// <summary>
		/// Unique integer ID for each space in the each section.  It is autoincrement.
		/// </summary>
		[DataType(DataType.PhoneNumber, ErrorMessage = "SpaceId should be integer")]
		[Required]
		public int Space_Id;

		/// <summary>
		/// parameterized constructor.
		/// </summary>
		/// <param name="towingId">Unique integer ID for each vehicle got towed.  It is autoincrement</param>
		/// <param name="spaceId">Unique integer ID for each space in the each section.  It is autoincrement.</param>
		public TowLoc(int towingId, int spaceId)
		{
			// Towing_Id and Space_Id are public fields, not properties, so anything that reads
			// members as properties will not see them.
			this.Towing_Id = towingId;
			this.Space_Id = spaceId;
		}
	}

	/// <summary>
	/// This class has damage types and respective id's.
	/// </summary>
	public class Damage_Types
	{
		/// <summary>
		/// Id for each damage description.
		/// </summary>
		public int DamageId { get; set; }

		/// <summary>
		/// damage details. For example scratch etc.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// parameterized constructor.
		/// </summary>
		/// <param name="damageid">Id for each damage description.</param>
		/// <param name="description">damage details. For example scratch etc.</param>
		public Damage_Types(int damageid, string description)
		{
			this.DamageId = damageid;
			this.Description = description;
		}
	}

	/// <summary>
	/// This class has vehicle parts with id.
	/// </summary>
	public class Vehicle_Parts
	{
		/// <summary>
		/// Id for each vehicle part.
		/// </summary>
		public int PartId { get; set; }

		/// <summary>
		/// Vehicle part's description.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// parameterized constructor.
		/// </summary>
		/// <param name="partid">Id for each vehicle part.</param>
		/// <param name="description">Vehicle part's description.</param>
		public Vehicle_Parts(int partid, string description)
		{
			this.PartId = partid;
			this.Description = description;
		}
	}

	/// <summary>
	/// This class has Towing id, damageid, partid, user id
	/// </summary>
	public class Damages_Noted
	{
		/// <summary>
		/// Unique integer ID for each vehicle got towed.  It is autoincrement
		/// </summary>
		public int TowingId { get; set; }

		/// <summary>
		/// Unique id for each damage description.
		/// </summary>
		public int DamageId { get; set; }

		/// <summary>
		///  Unique id for part of the vehicle got damaged during transit. 
		/// </summary>
		public int PartId { get; set; }
		/// <summary>
		/// Id of the user recording the damage. It is not part of the damage key itself.
		/// </summary>
		public int UserId { get; set; }
	}

	/// <summary>
	/// This class represents the damage details such as damage type and part of the vehicle
	/// </summary>
	public class Damage_Details
	{
		/// <summary>
		/// Unique id for each entry of the table.  It is auto increment.
		/// </summary>
		public int DamageNotedId { get; set; }

		/// <summary>
		/// Unique integer ID for each vehicle got towed.  It is autoincrement
		/// </summary>
		public int TowingId { get; set; }

		/// <summary>
		/// Unique id for each damage description.
		/// </summary>
		public int DamageId { get; set; }

		/// <summary>
		///  Unique id for part of the vehicle got damaged during transit. 
		/// </summary>
		public int PartId { get; set; }


		/// <summary>
		///  Constructor.
		/// </summary>
		/// <param name="damageNotedId">Unique id for each entry of the table.  It is auto increment.</param>
		/// <param name="towingId">Unique integer ID for each vehicle got towed.  It is autoincrement</param>
		/// <param name="damageId">Unique id for each damage description.</param>
		/// <param name="partId">Unique id for part of the vehicle got damaged during transit. </param>
		public Damage_Details(int damageNotedId, int towingId, int damageId, int partId)
		{
			// Values are stored as given. Nothing here checks that the damage and part ids exist.
			this.DamageNotedId = damageNotedId;
			this.TowingId = towingId;
			this.DamageId = damageId;
			this.PartId = partId;
		}
	}
}
