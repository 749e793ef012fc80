/*
 * Wraps four stored functions of the entity model as typed C# methods on the Entity Framework
 * context, so callers can save damage records, auction schedules and dispatch records without
 * building parameters themselves. Each method turns every argument into a named ObjectParameter,
 * then hands them all to ObjectContext.ExecuteFunction under a fixed function name and returns the
 * integer that call reports. No state is kept between calls: each method builds its own parameter
 * set. The only parameter not built here is the dispatch method's last one, which the caller
 * creates and reads back.
 */
namespace RalbeRen
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class DC_AIMSEntities : DbContext
    {
    
        /// <summary>
        /// Sends four optional integer ids to the "FI_SaveDamages" function and returns the count
        /// ExecuteFunction reports. Because the method is virtual, a derived context can override
        /// it, for example to avoid touching the database. Any exception from the model lookup or
        /// the store is passed to the caller, since nothing here catches it.
        /// </summary>
        public virtual int FI_SaveDamages(Nullable<int> towingId, Nullable<int> damageId, Nullable<int> partId, Nullable<int> userId)
        {
            // A null argument still needs a parameter of known type, so the typed constructor is
            // used; it yields a parameter whose value is null but whose type is int, which the
            // provider sends as a database null. Passing a null value without a type would leave
            // the parameter's type unknown.
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // Same rule as for the towing id: damageId = 7 is sent as 7, while damageId = null is
            // sent as a typed int null.
            var damageIdParameter = damageId.HasValue ?
                new ObjectParameter("DamageId", damageId) :
                new ObjectParameter("DamageId", typeof(int));
    
            // Each parameter name must match the name declared for the function import in the
            // model, so renaming the string here without changing the model breaks the call.
            var partIdParameter = partId.HasValue ?
                new ObjectParameter("PartId", partId) :
                new ObjectParameter("PartId", typeof(int));
    
            // The user id is passed like the other ids: nothing here checks that any id is
            // positive or refers to an existing row, so any such rule lives in the stored
            // function.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The context is cast to IObjectContextAdapter to reach the underlying ObjectContext,
            // which is what exposes ExecuteFunction in this version of Entity Framework; the int
            // it returns is the affected-row count the provider reports, not an id.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveDamages", towingIdParameter, damageIdParameter, partIdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Builds the same six parameters as FI_SaveAuctionSchedule and differs from it only in the
        /// function name it runs, so a change to one parameter list usually has to be repeated in
        /// the other.
        /// </summary>
        public virtual int Mob_Save_Auction_Schedule(Nullable<int> auctionId, Nullable<int> towingId, string auctionDate, string saleNum, Nullable<int> userId, Nullable<int> conditionId)
        {
            // Auction id and towing id follow the nullable-int pattern: a value is sent as is,
            // null becomes a typed int null.
            var auctionIdParameter = auctionId.HasValue ?
                new ObjectParameter("AuctionId", auctionId) :
                new ObjectParameter("AuctionId", typeof(int));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // The auction date travels as a string, not a DateTime, so no parsing or format check
            // happens here; whatever text the caller gives reaches the function unchanged.
            var auctionDateParameter = auctionDate != null ?
                new ObjectParameter("AuctionDate", auctionDate) :
                new ObjectParameter("AuctionDate", typeof(string));
    
            // For strings only null counts as missing: saleNum = "" is sent as an empty string,
            // while saleNum = null is sent as a typed string null, and the stored function may
            // treat the two differently.
            var saleNumParameter = saleNum != null ?
                new ObjectParameter("SaleNum", saleNum) :
                new ObjectParameter("SaleNum", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var conditionIdParameter = conditionId.HasValue ?
                new ObjectParameter("ConditionId", conditionId) :
                new ObjectParameter("ConditionId", typeof(int));
    
            // Parameters are passed in the same order as the method's arguments; the returned int
            // is the row count reported for "Mob_Save_Auction_Schedule".
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_Save_Auction_Schedule", auctionIdParameter, towingIdParameter, auctionDateParameter, saleNumParameter, userIdParameter, conditionIdParameter);
        }
    
        /// <summary>
        /// Same contract as Mob_Save_Auction_Schedule, with identical parameter names and null
        /// handling, but it runs the "FI_SaveAuctionSchedule" function instead.
        /// </summary>
        public virtual int FI_SaveAuctionSchedule(Nullable<int> auctionId, Nullable<int> towingId, string auctionDate, string saleNum, Nullable<int> userId, Nullable<int> conditionId)
        {
            var auctionIdParameter = auctionId.HasValue ?
                new ObjectParameter("AuctionId", auctionId) :
                new ObjectParameter("AuctionId", typeof(int));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // As in the other auction method, the date is a raw string passed straight through,
            // and a null date becomes a typed string null rather than a default value.
            var auctionDateParameter = auctionDate != null ?
                new ObjectParameter("AuctionDate", auctionDate) :
                new ObjectParameter("AuctionDate", typeof(string));
    
            var saleNumParameter = saleNum != null ?
                new ObjectParameter("SaleNum", saleNum) :
                new ObjectParameter("SaleNum", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var conditionIdParameter = conditionId.HasValue ?
                new ObjectParameter("ConditionId", conditionId) :
                new ObjectParameter("ConditionId", typeof(int));
    
            // Returns the row count reported for "FI_SaveAuctionSchedule"; a function name missing
            // from the model makes ExecuteFunction throw instead of returning.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveAuctionSchedule", auctionIdParameter, towingIdParameter, auctionDateParameter, saleNumParameter, userIdParameter, conditionIdParameter);
        }
    
        /// <summary>
        /// Maps 46 optional values onto named parameters of "SP_Save_Dispatch" and adds the
        /// caller's own aId parameter, 47 in all. Each nullable int or DateTime is sent as its
        /// value or as a typed null, and each string as itself or as a typed string null.
        /// </summary>
        public virtual int SP_Save_Dispatch(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot, Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type, string otherEvent, Nullable<int> unit_No, Nullable<int> craneTypeId, Nullable<int> tow_Rejection_Flag, string rejected_Reason, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> operator_Id, string ticketNumber, Nullable<int> wreckerUnit, Nullable<int> primary_Dispatch_Id, Nullable<int> towFromCivicNum, Nullable<int> towToCivicNum, string lat, string lng, Nullable<int> towRotationType, string rejectionDescription, Nullable<int> parentDispatchId, Nullable<System.DateTime> accept_Date_Time, ObjectParameter aId)
        {
            // The dispatch id is passed like every other nullable int; whether a null or existing
            // id means insert or update is decided by the stored function, not here.
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            // The parameter name "Operater_Name" is kept exactly as spelled, because it must equal
            // the name declared in the model.
            var operater_NameParameter = operater_Name != null ?
                new ObjectParameter("Operater_Name", operater_Name) :
                new ObjectParameter("Operater_Name", typeof(string));
    
            var tow_Reason_IdParameter = tow_Reason_Id.HasValue ?
                new ObjectParameter("Tow_Reason_Id", tow_Reason_Id) :
                new ObjectParameter("Tow_Reason_Id", typeof(int));
    
            var special_Event_IdParameter = special_Event_Id.HasValue ?
                new ObjectParameter("Special_Event_Id", special_Event_Id) :
                new ObjectParameter("Special_Event_Id", typeof(int));
    
            var tag_NoParameter = tag_No != null ?
                new ObjectParameter("Tag_No", tag_No) :
                new ObjectParameter("Tag_No", typeof(string));
    
            // License state is an int, not a string, so callers pass a lookup id here; null
            // becomes a typed int null.
            var license_StateParameter = license_State.HasValue ?
                new ObjectParameter("License_State", license_State) :
                new ObjectParameter("License_State", typeof(int));
    
            var vin_NumParameter = vin_Num != null ?
                new ObjectParameter("Vin_Num", vin_Num) :
                new ObjectParameter("Vin_Num", typeof(string));
    
            // Year, make, model and color are all passed as ints with no range check, so a year of
            // 0 or a negative make id reaches the function as given.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var makeParameter = make.HasValue ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(int));
    
            var modelParameter = model.HasValue ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(int));
    
            var colorParameter = color.HasValue ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(int));
    
            // Flag-like values such as damage notified are ints rather than bools, so any integer,
            // not only 0 or 1, is sent through.
            var damage_NotifiedParameter = damage_Notified.HasValue ?
                new ObjectParameter("Damage_Notified", damage_Notified) :
                new ObjectParameter("Damage_Notified", typeof(int));
    
            var tow_FromParameter = tow_From != null ?
                new ObjectParameter("Tow_From", tow_From) :
                new ObjectParameter("Tow_From", typeof(string));
    
            var tow_ToParameter = tow_To != null ?
                new ObjectParameter("Tow_To", tow_To) :
                new ObjectParameter("Tow_To", typeof(string));
    
            var storage_LotParameter = storage_Lot.HasValue ?
                new ObjectParameter("Storage_Lot", storage_Lot) :
                new ObjectParameter("Storage_Lot", typeof(int));
    
            // Nullable DateTime values use typeof(System.DateTime) for the null case, so the
            // provider still knows the column type when no time is given.
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(System.DateTime));
    
            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(System.DateTime));
    
            // Delete_Flag is sent like any other int; this method never removes anything itself,
            // and the effect of the flag is up to the stored function.
            var delete_FlagParameter = delete_Flag.HasValue ?
                new ObjectParameter("Delete_Flag", delete_Flag) :
                new ObjectParameter("Delete_Flag", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var modified_ByParameter = modified_By.HasValue ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(int));
    
            var delivery_Arrival_Date_TimeParameter = delivery_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Arrival_Date_Time", delivery_Arrival_Date_Time) :
                new ObjectParameter("Delivery_Arrival_Date_Time", typeof(System.DateTime));
    
            var delivery_Depart_Date_TimeParameter = delivery_Depart_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Depart_Date_Time", delivery_Depart_Date_Time) :
                new ObjectParameter("Delivery_Depart_Date_Time", typeof(System.DateTime));
    
            // Dispatch type, unit number and crane type id are independent optional ints; none
            // depends on another here, so any combination of nulls is accepted.
            var dispatch_TypeParameter = dispatch_Type.HasValue ?
                new ObjectParameter("Dispatch_Type", dispatch_Type) :
                new ObjectParameter("Dispatch_Type", typeof(int));
    
            var otherEventParameter = otherEvent != null ?
                new ObjectParameter("OtherEvent", otherEvent) :
                new ObjectParameter("OtherEvent", typeof(string));
    
            var unit_NoParameter = unit_No.HasValue ?
                new ObjectParameter("Unit_No", unit_No) :
                new ObjectParameter("Unit_No", typeof(int));
    
            var craneTypeIdParameter = craneTypeId.HasValue ?
                new ObjectParameter("CraneTypeId", craneTypeId) :
                new ObjectParameter("CraneTypeId", typeof(int));
    
            // The rejection flag and the rejected reason are built separately, so a caller may
            // send a reason without the flag or the reverse, and nothing here keeps them
            // consistent.
            var tow_Rejection_FlagParameter = tow_Rejection_Flag.HasValue ?
                new ObjectParameter("Tow_Rejection_Flag", tow_Rejection_Flag) :
                new ObjectParameter("Tow_Rejection_Flag", typeof(int));
    
            var rejected_ReasonParameter = rejected_Reason != null ?
                new ObjectParameter("Rejected_Reason", rejected_Reason) :
                new ObjectParameter("Rejected_Reason", typeof(string));
    
            var violation_InfoParameter = violation_Info != null ?
                new ObjectParameter("Violation_Info", violation_Info) :
                new ObjectParameter("Violation_Info", typeof(string));
    
            var commentsParameter = comments != null ?
                new ObjectParameter("Comments", comments) :
                new ObjectParameter("Comments", typeof(string));
    
            var towed_To_LocationParameter = towed_To_Location != null ?
                new ObjectParameter("Towed_To_Location", towed_To_Location) :
                new ObjectParameter("Towed_To_Location", typeof(string));
    
            var state_IdParameter = state_Id.HasValue ?
                new ObjectParameter("State_Id", state_Id) :
                new ObjectParameter("State_Id", typeof(int));
    
            // tCN and ticketNumber are both strings and follow the null-versus-empty rule: "" is
            // sent as text, null as a typed null.
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var operator_IdParameter = operator_Id.HasValue ?
                new ObjectParameter("Operator_Id", operator_Id) :
                new ObjectParameter("Operator_Id", typeof(int));
    
            var ticketNumberParameter = ticketNumber != null ?
                new ObjectParameter("TicketNumber", ticketNumber) :
                new ObjectParameter("TicketNumber", typeof(string));
    
            var wreckerUnitParameter = wreckerUnit.HasValue ?
                new ObjectParameter("WreckerUnit", wreckerUnit) :
                new ObjectParameter("WreckerUnit", typeof(int));
    
            var primary_Dispatch_IdParameter = primary_Dispatch_Id.HasValue ?
                new ObjectParameter("Primary_Dispatch_Id", primary_Dispatch_Id) :
                new ObjectParameter("Primary_Dispatch_Id", typeof(int));
    
            var towFromCivicNumParameter = towFromCivicNum.HasValue ?
                new ObjectParameter("TowFromCivicNum", towFromCivicNum) :
                new ObjectParameter("TowFromCivicNum", typeof(int));
    
            var towToCivicNumParameter = towToCivicNum.HasValue ?
                new ObjectParameter("TowToCivicNum", towToCivicNum) :
                new ObjectParameter("TowToCivicNum", typeof(int));
    
            // Latitude and longitude travel as strings, so a value such as "45.5" is not parsed or
            // validated here, and a malformed number only fails, if at all, inside the function.
            var latParameter = lat != null ?
                new ObjectParameter("Lat", lat) :
                new ObjectParameter("Lat", typeof(string));
    
            var lngParameter = lng != null ?
                new ObjectParameter("Lng", lng) :
                new ObjectParameter("Lng", typeof(string));
    
            var towRotationTypeParameter = towRotationType.HasValue ?
                new ObjectParameter("TowRotationType", towRotationType) :
                new ObjectParameter("TowRotationType", typeof(int));
    
            var rejectionDescriptionParameter = rejectionDescription != null ?
                new ObjectParameter("RejectionDescription", rejectionDescription) :
                new ObjectParameter("RejectionDescription", typeof(string));
    
            // Parent dispatch id and primary dispatch id are separate optional ints; passing both,
            // either or neither is allowed by this method.
            var parentDispatchIdParameter = parentDispatchId.HasValue ?
                new ObjectParameter("ParentDispatchId", parentDispatchId) :
                new ObjectParameter("ParentDispatchId", typeof(int));
    
            // The accept time is the last value argument built here; aId is not built at all,
            // because the caller supplies it already made.
            var accept_Date_TimeParameter = accept_Date_Time.HasValue ?
                new ObjectParameter("Accept_Date_Time", accept_Date_Time) :
                new ObjectParameter("Accept_Date_Time", typeof(System.DateTime));
    
            // aId goes in as the caller created it, so its name and type must match the model;
            // after the call, any value the function writes back to it is read from that same
            // object's Value. The returned int is the row count reported for the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_Save_Dispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_LotParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_TypeParameter, otherEventParameter, unit_NoParameter, craneTypeIdParameter, tow_Rejection_FlagParameter, rejected_ReasonParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, operator_IdParameter, ticketNumberParameter, wreckerUnitParameter, primary_Dispatch_IdParameter, towFromCivicNumParameter, towToCivicNumParameter, latParameter, lngParameter, towRotationTypeParameter, rejectionDescriptionParameter, parentDispatchIdParameter, accept_Date_TimeParameter, aId);
        }
    }
}
