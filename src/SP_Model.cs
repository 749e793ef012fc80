/*
 * Data shapes for users, bidders, vehicles, cranes, storage locations, damage and dispatch rows,
 * each made only of auto-properties. Property types follow the declarations: several dates, flags
 * and amounts are strings, and numbered suffixes keep repeated column names apart.
 */
using System;

namespace RalbeRen
{
    public partial class ChangeNewPassword_Result
    {
        /// <summary>
        /// Carries a user's id and names only; no password value is held in this shape.
        /// </summary>
        public int User_Id { get; set; }
        public string First_name { get; set; }
        public string Last_name { get; set; }
        public string User_Name { get; set; }
    }
    public class CHECKVIN
    {
        /// <summary>
        /// CHECKVIN is the only non-partial class in these model files, so no other partial part
        /// can add members to it. Make_Id and Model_Id are required ints, while Year is text.
        /// </summary>
        public int Make_Id { get; set; }
        public int Model_Id { get; set; }
        public string Year { get; set; }
        /// <summary>
        /// Message sits beside the vehicle fields, so one object can carry both vehicle data and
        /// text.
        /// </summary>
        public string Message { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        public string LicPlateNum { get; set; }
    }
    public partial class Check_Bidder_Exists_Result
    {
        /// <summary>
        /// Bidder_ID is a required int, Bidder_No is a nullable int and AIMS_Bidder_Id is a string.
        /// They are three separate fields.
        /// </summary>
        public int Bidder_ID { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string Middle_Name { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Driver_License { get; set; }
        public string Phone_Number { get; set; }
        public string Address { get; set; }
        public string Address1 { get; set; }
        /// <summary>
        /// EmailAddress and Email_Address are two distinct properties, and each needs its own
        /// matching value to be filled.
        /// </summary>
        public string EmailAddress { get; set; }
        public string DL_State { get; set; }
        /// <summary>
        /// Eligible_Discount and Discount_Percentage are strings, so any numeric use needs parsing
        /// by the reader.
        /// </summary>
        public string Eligible_Discount { get; set; }
        public string Discount_Percentage { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Password is held as an ordinary string property, with no behavior of its own.
        /// </summary>
        public string Password { get; set; }
        public Nullable<int> Created_By { get; set; }
        /// <summary>
        /// Created and modified dates are strings here, while the matching user ids are nullable
        /// ints.
        /// </summary>
        public string Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public string Modified_Date { get; set; }
        public string Passport_Num { get; set; }
        public string Country { get; set; }
        public string Other_Id { get; set; }
        public string Agency { get; set; }
        public string Mobile_Phone_Num { get; set; }
        /// <summary>
        /// Delete_Flag and Is_Blocked are strings, unlike the Delete_Flag of the dispatch result,
        /// which is a nullable bool.
        /// </summary>
        public string Delete_Flag { get; set; }
        public string Is_Blocked { get; set; }
        public string AIMS_Bidder_Id { get; set; }
        public string Email_Address { get; set; }
        public Nullable<int> Bidder_No { get; set; }
    }

    public partial class ChargeTypes
    {
        public int Charge_Type_Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Tow_Fee is text, not a number.
        /// </summary>
        public string Tow_Fee { get; set; }
    }
    public partial class Color
    {
        public int Color_Id { get; set; }
        public string Description { get; set; }
    }



    public partial class CraneOperater
    {
        public int USER_ID { get; set; }
        /// <summary>
        /// Each operator id comes with two prepared name strings.
        /// </summary>
        public string User_Full_Name { get; set; }
        public string User_First_Last_Name { get; set; }
    }

    public partial class CraneTypes
    {
        public int Crane_Type_Id { get; set; }
        public string Description { get; set; }
    }
    public partial class CurrentStorageLocation
    {
        public string StorageLot { get; set; }
        public string Section { get; set; }
        public string Row { get; set; }
        public string Space { get; set; }
        /// <summary>
        /// Towing_Id and StatusId are required ints. The location parts are strings, and Message
        /// carries text beside them.
        /// </summary>
        public int Towing_Id { get; set; }
        public int StatusId { get; set; }
        public string Message { get; set; }
    }
    public partial class DamageDetails
    {
        /// <summary>
        /// Four required int ids and no descriptive text.
        /// </summary>
        public int DamageNotedId { get; set; }
        public int TowingId { get; set; }
        public int DamageId { get; set; }
        public int PartId { get; set; }
    }
    public partial class DamageTypes
    {
        public int DamageId { get; set; }
        public string Description { get; set; }
    }
    public partial class DriverRoute_Result
    {
        /// <summary>
        /// Declares the same first six properties as GetCurrentLocation_Result, without its
        /// occupancy and wrecker fields.
        /// </summary>
        public string Name { get; set; }
        public Nullable<int> DriverId { get; set; }
        public Nullable<double> latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<System.DateTime> OnLocationDate { get; set; }
        public string Phone { get; set; }
    }
    public partial class FI_SP_Select_Dispatch1_Result
    {
        public Nullable<int> Wrecker_Id { get; set; }
        public string Wrecker_Name { get; set; }
        public string Operater_Name { get; set; }
        public Nullable<int> Tow_Reason_Id { get; set; }
        public Nullable<int> Crane_Operater_Id { get; set; }
        /// <summary>
        /// Description through Description4 are five distinct string properties, and only their
        /// numeric suffixes tell them apart.
        /// </summary>
        public string Description { get; set; }
        public Nullable<int> Special_Event_Id { get; set; }
        public string Description1 { get; set; }
        public string Tag_No { get; set; }
        public Nullable<int> License_State { get; set; }
        public string State_Name { get; set; }
        public string Vin_Num { get; set; }
        public Nullable<int> Year { get; set; }
        public Nullable<int> Make { get; set; }
        public string Description2 { get; set; }
        public Nullable<int> Model { get; set; }
        public string Description3 { get; set; }
        public Nullable<int> Color { get; set; }
        public string Description4 { get; set; }
        public Nullable<bool> Damage_Notified { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        public Nullable<int> Storage_Lot_Id { get; set; }
        public string Location_Name { get; set; }
        /// <summary>
        /// Dispatch_Arrival_Date_Time is a string, while the other date-times here are nullable
        /// DateTime values.
        /// </summary>
        public string Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Dispatch_Depart_Date_Time { get; set; }
        public Nullable<bool> Delete_Flag { get; set; }
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time { get; set; }
        /// <summary>
        /// The 1-suffixed delivery times and Tow_Type_Id1 are separate properties from their
        /// unsuffixed namesakes.
        /// </summary>
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time1 { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time1 { get; set; }
        /// <summary>
        /// Dispatch_Id is the only non-nullable value type in this shape.
        /// </summary>
        public int Dispatch_Id { get; set; }
        public string Violation_Info { get; set; }
        public string Comments { get; set; }
        public Nullable<int> Tow_Type_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Dispatch_Type_Id { get; set; }
        public Nullable<int> Tow_Type_Id1 { get; set; }
        public string Tow_Type { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> State_Id { get; set; }
        public string TCN { get; set; }
        public string UserName { get; set; }
        public string TicketNumber { get; set; }
        public Nullable<int> UnitStatusId { get; set; }
        public Nullable<int> WreckerUnitId { get; set; }
        public string WreckerUnitName { get; set; }
    }




}
