/*
 * Carries one vehicle's data in three shapes. The first is a mostly nullable input model. The
 * second is a read model built only through a 43-argument positional constructor. The third is a
 * wrapper pairing a detail record with owner and lien lists. Types differ between the first two
 * for fields of like purpose, such as years, fee flags and extra hours, so any copy between them
 * has to convert field by field.
 */
using System;

namespace RalbeRen.Models
{
    /// <summary>
    /// A vehicle as the app posts it when it is received into a lot, and as dispatch and the tow
    /// module hand it to the CAD call. Zero ids mean "not given".
    /// </summary>
    public class VehicleDetails
    {
        /// <summary>
        /// TowingId, StorageStatusId and UserId are plain ints and read 0 when omitted, while most
        /// other ids here are nullable and stay null.
        /// </summary>
        public int TowingId { get; set; }
        public Nullable<int> StorageId { get; set; }
        public Nullable<int> SpaceId { get; set; }
        public int StorageStatusId { get; set; }
        public Nullable<int> ColorId { get; set; }
        public Nullable<int> MakeId { get; set; }
        public Nullable<int> ModelId { get; set; }
        /// <summary>
        /// Year is a string, but RegYear and RegMonth are nullable ints, and Tow_Detail's
        /// License_Year and License_Month are plain ints, so values moving between these models
        /// need explicit conversion.
        /// </summary>
        public string Year { get; set; }
        public string TowedFrom { get; set; }
        public string Tag { get; set; }
        public string Tcn { get; set; }
        public string Vin { get; set; }
        public int UserId { get; set; }
        public Nullable<int> LicenseStateId { get; set; }
        public Nullable<int> VehicleTypeId { get; set; }
        public Nullable<int> WreckerId { get; set; }
        public Nullable<int> TowTruckType { get; set; }
        public Nullable<int> RegYear { get; set; }
        public Nullable<int> RegMonth { get; set; }
        public string TowFromLat { get; set; }
        public string TowFromLong { get; set; }
        public Nullable<int> TowReasonId { get; set; }
        /// <summary>
        /// Both fee flags are nullable bools, so a missing flag is null. Tow_Detail's flags are
        /// plain bools and read false instead; note too that their names are spelled differently
        /// there.
        /// </summary>
        public Nullable<bool> IsExtraLabtFee { get; set; }
        public Nullable<bool> IsExtraDistFee { get; set; }
        /// <summary>
        /// Names here differ in case and underscores from Tow_Detail's, for example officer_Name
        /// and Officer_Name or unit and Unit, so nothing maps them by name automatically.
        /// </summary>
        public string officer_Name { get; set; }
        public string officerBadge { get; set; }
        public string unit { get; set; }
        public Nullable<int> wreckerTypeId { get; set; }
        public Nullable<int> towedTo { get; set; }
        public string towedToOtherLoc { get; set; }
        /// <summary>
        /// extraHour is a string here while Tow_Detail.ExtraHour is a nullable int.
        /// </summary>
        public string extraHour { get; set; }
        /// <summary>
        /// event_Id, crash_Id and case_Id are strings in every model of this file, so no numeric
        /// check applies to them.
        /// </summary>
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }

    /// <summary>
    /// A received tow as FI_VehicleDetail reads it, with its lot, section, row and space.
    /// </summary>
    public class Tow_Detail
    {
        /// <summary>
        /// Lot position is held twice, as plain int ids for storage, section, row and space and as
        /// their names further down. Both come straight from constructor arguments.
        /// </summary>
        public int Towing_Id { get; set; }
        public int Storage_Id { get; set; }
        public int Section_Id { get; set; }
        public int Row_Id { get; set; }
        public int Space_Id { get; set; }
        public int Make_Id { get; set; }
        public int Model_Id { get; set; }
        public int Color_Id { get; set; }
        public string Status { get; set; }
        public string Towed_From { get; set; }
        public string TAG { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        /// <summary>
        /// Tow_Date, VehicleReceivedDate and VehicleTowedDate are strings, kept in whatever format
        /// the constructor receives.
        /// </summary>
        public string Tow_Date { get; set; }
        public string Year { get; set; }
        public string LocationName { get; set; }
        public string SectionName { get; set; }
        public string RowName { get; set; }
        public string SpaceName { get; set; }
        public int License_state { get; set; }
        public int Vehicle_Type_Id { get; set; }
        public string VehicleReceivedDate { get; set; }
        public int WreckerId { get; set; }
        public string VehicleTowedDate { get; set; }
        public int License_Year { get; set; }
        public int License_Month { get; set; }
        public int Tow_Crane_Type_Id { get; set; }
        public string TowedFromLatitude { get; set; }
        public string TowedFromLongitude { get; set; }
        public int Towing_Reason_Id { get; set; }
        public bool Is_ExtraDistFee { get; set; }
        public bool Is_ExtraLabFee { get; set; }
        public string Unit { get; set; }
        public string Officer_Name { get; set; }
        public string OfficerBadge { get; set; }
        /// <summary>
        /// Only WreckerTypeId, TowedTo and ExtraHour are nullable ints; every other id in this
        /// class is a plain int.
        /// </summary>
        public Nullable<int> WreckerTypeId { get; set; }
        public Nullable<int> TowedTo { get; set; }
        public string TowedToOtherLoc { get; set; }
        public string AVAS { get; set; }
        public Nullable<int> ExtraHour { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }

        /// <summary>
        /// Each of the 43 arguments is copied, in order, into its property. Many adjacent arguments
        /// share a type, such as the eight leading ints or the runs of strings, so swapping two of
        /// them compiles without error. Check callers against this order whenever it changes.
        /// </summary>
        public Tow_Detail(int towing_Id, int storage_Id, int section_Id, int row_Id, int space_Id, int make_Id, int model_Id, int color_Id,
            string status, string towed_From, string tag, string tcn, string vin, string tow_Date, string year, string locationName,
            string sectionName, string rowName, string spaceName, int license_state, int vehicle_Type_Id, string vehicleReceivedDate,
            int wreckerId, string vehicleTowedDate, int license_Year, int license_Month, int tow_Crane_Type_Id, string towedFromLatitude,
            string towedFromLongitude, int towing_Reason_Id, bool is_ExtraDistFee, bool is_ExtraLabFee, string unit, string officer_Name,
            string officerBadge, Nullable<int> wreckerTypeId, Nullable<int> towedTo, string towedToOtherLoc, string avas,
            Nullable<int> extraHour, string event_Id, string crash_Id, string case_Id)
        {
            Towing_Id = towing_Id;
            Storage_Id = storage_Id;
            Section_Id = section_Id;
            Row_Id = row_Id;
            Space_Id = space_Id;
            Make_Id = make_Id;
            Model_Id = model_Id;
            Color_Id = color_Id;
            Status = status;
            Towed_From = towed_From;
            TAG = tag;
            TCN = tcn;
            VIN = vin;
            Tow_Date = tow_Date;
            Year = year;
            LocationName = locationName;
            SectionName = sectionName;
            RowName = rowName;
            SpaceName = spaceName;
            License_state = license_state;
            Vehicle_Type_Id = vehicle_Type_Id;
            VehicleReceivedDate = vehicleReceivedDate;
            WreckerId = wreckerId;
            VehicleTowedDate = vehicleTowedDate;
            License_Year = license_Year;
            License_Month = license_Month;
            Tow_Crane_Type_Id = tow_Crane_Type_Id;
            TowedFromLatitude = towedFromLatitude;
            TowedFromLongitude = towedFromLongitude;
            Towing_Reason_Id = towing_Reason_Id;
            Is_ExtraDistFee = is_ExtraDistFee;
            Is_ExtraLabFee = is_ExtraLabFee;
            Unit = unit;
            Officer_Name = officer_Name;
            OfficerBadge = officerBadge;
            WreckerTypeId = wreckerTypeId;
            TowedTo = towedTo;
            TowedToOtherLoc = towedToOtherLoc;
            AVAS = avas;
            ExtraHour = extraHour;
            // this. is required for the last three because the parameters carry exactly the
            // properties' names. Without it each line would assign the parameter to itself and
            // leave the property null.
            this.event_Id = event_Id;
            this.crash_Id = crash_Id;
            this.case_Id = case_Id;
        }
    }

    /// <summary>
    /// A towed vehicle's details with its owners and lien holders.
    /// </summary>
    public class VehicleList
    {
        /// <summary>
        /// This VehicleDetails property is a GetVehicleDetail_Result, not the VehicleDetails class
        /// above. Neither list is created here, so both are null until assigned.
        /// </summary>
        public GetVehicleDetail_Result VehicleDetails { get; set; }
        public System.Collections.Generic.List<GetOwnerDetails_Result> OwnerList { get; set; }
        public System.Collections.Generic.List<GetLienDetails_Result> LienList { get; set; }
    }
}
