/*
 * Defines data holders for tow and location messages. SOLDAREXRequest pairs a SOLDAREXData record
 * with a TowStatus, and DLMSWCFServiceClient.AcceptSOLDAREXRequest passes that request straight to
 * its channel. The remaining classes only hold values.
 */
using System;
using RalbeRen.SOLDAREXBiztalkSrv;

namespace RalbeRen.Models
{
	public class SOLDAREXData
	{
		public int DispatchType { get; set; }
		public string Unit { get; set; }
		public string AddressTowedFrom { get; set; }
		public string VehicleTag { get; set; }
		public string VehicleVIN { get; set; }
		public string VehicleYear { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }
		public string Comments { get; set; }
		public string IncidentSubType { get; set; }
		public string TCN { get; set; }
		public string AddressTowedTo { get; set; }
		public int StorageStatusId { get; set; }
		public int TowId { get; set; }
		public int UserId { get; set; }
		public string EventTypeCode { get; set; }

	}

}

namespace RalbeRen.SOLDAREXBiztalkSrv
{
	using RalbeRen.Models;

	/// <summary>
	/// Both members are public fields, not properties, and stay null until assigned.
	/// </summary>
	public class SOLDAREXRequest
	{
		public SOLDAREXData SOLDAREXData;
		public TowStatus TowStatus;
	}
}

namespace RalbeRen.Models
{

	public class DriverLocation
	{
		public int DriverId { get; set; }
		public int TowingId { get; set; }
		/// <summary>
		/// These coordinates are Single, unlike the nullable double pairs in CurrentLocation and
		/// DriverRoute, so copying from those types narrows precision.
		/// </summary>
		public Single Latitude { get; set; }
		public Single Longiture { get; set; }
		public DateTime OnLocationDate { get; set; }
		public bool CurrentStatus { get; set; }
	}

	public class UpdateDLMSETAEntity
	{
		
		public string AgencyGUID { get; set; }
		public string DriverETA { get; set; }
	}

	public class WTResponse
	{
		public string Id { get; set; }
		public string Result { get; set; }
	}
}
