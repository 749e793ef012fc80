/*
 * Exposes database stored procedures as typed methods on an Entity Framework DbContext, using
 * ObjectContext function calls obtained through IObjectContextAdapter. Every method follows the
 * same path: each input becomes a named ObjectParameter, then the procedure name and those
 * parameters go to ExecuteFunction. A null argument still yields a parameter, declared only by CLR
 * type, so the procedure receives a database NULL of the right type. Save methods return the
 * affected-row count and fill caller-supplied output parameters. Read methods return an
 * ObjectResult, and the FI_ read methods add overloads that take a MergeOption. Apart from the
 * context's own connection and change tracker, the methods share no state and need no particular
 * call order.
 */
namespace RalbeRen
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class DC_AIMSEntities : DbContext
    {
        /// <summary>
        /// Runs the Mob_SP_Save_Receive_Vehicle procedure with 34 inputs, then five output
        /// parameters the caller must create beforehand. Inputs are named positionally here but
        /// bound by the name string inside each ObjectParameter, which must match the procedure's
        /// parameter names in the model. The int result is what ExecuteFunction reports for the
        /// non-query call, not a status code; read the outcome from resultStatus instead.
        /// </summary>
        public virtual int Mob_SP_Save_Receive_Vehicle(Nullable<int> towing_Id, Nullable<int> storage_Id, Nullable<int> space_Id, Nullable<int> storage_Status_Id, Nullable<int> colorId, Nullable<int> makeId, Nullable<int> modelId, string year, string towed_From, string tag, string tCN, string vIN, Nullable<int> userId, Nullable<int> licenseStateId, Nullable<int> vehicleTypeId, Nullable<int> wreckerId, Nullable<int> towTruckType, Nullable<int> regYear, Nullable<int> regMonth, string towedFromLat, string towedFromLong, Nullable<int> towReasonId, Nullable<bool> isExtraLabFee, Nullable<bool> isExtraDistFee, string officer_Name, string officerBadge, string unit, Nullable<int> wreckerTypeId, Nullable<int> towedTo, string towedToOtherLoc, string extraHour, string event_Id, string crash_Id, string case_Id, ObjectParameter resultStatus, ObjectParameter tCNOut, ObjectParameter receivedDateTimeOut, ObjectParameter tIDOut, ObjectParameter towedDateTimeOut)
        {
            // Example: towing_Id = 42 gives a "Towing_Id" parameter holding 42. A null towing_Id
            // gives a "Towing_Id" parameter typed as int with no value, so the database sees NULL
            // rather than the call failing for lack of a type.
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var space_IdParameter = space_Id.HasValue ?
                new ObjectParameter("Space_Id", space_Id) :
                new ObjectParameter("Space_Id", typeof(int));
    
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            var colorIdParameter = colorId.HasValue ?
                new ObjectParameter("ColorId", colorId) :
                new ObjectParameter("ColorId", typeof(int));
    
            var makeIdParameter = makeId.HasValue ?
                new ObjectParameter("MakeId", makeId) :
                new ObjectParameter("MakeId", typeof(int));
    
            var modelIdParameter = modelId.HasValue ?
                new ObjectParameter("ModelId", modelId) :
                new ObjectParameter("ModelId", typeof(int));
    
            // String inputs are only tested for null, with no trimming, parsing or length check
            // here. Year stays a string even though the registration year and month further down
            // are ints.
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var towed_FromParameter = towed_From != null ?
                new ObjectParameter("Towed_From", towed_From) :
                new ObjectParameter("Towed_From", typeof(string));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            // The same ternary pattern repeats for every argument. Adding an input to the
            // procedure means adding a parameter here and including it in the ExecuteFunction
            // argument list below.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var licenseStateIdParameter = licenseStateId.HasValue ?
                new ObjectParameter("LicenseStateId", licenseStateId) :
                new ObjectParameter("LicenseStateId", typeof(int));
    
            var vehicleTypeIdParameter = vehicleTypeId.HasValue ?
                new ObjectParameter("VehicleTypeId", vehicleTypeId) :
                new ObjectParameter("VehicleTypeId", typeof(int));
    
            var wreckerIdParameter = wreckerId.HasValue ?
                new ObjectParameter("WreckerId", wreckerId) :
                new ObjectParameter("WreckerId", typeof(int));
    
            var towTruckTypeParameter = towTruckType.HasValue ?
                new ObjectParameter("TowTruckType", towTruckType) :
                new ObjectParameter("TowTruckType", typeof(int));
    
            var regYearParameter = regYear.HasValue ?
                new ObjectParameter("RegYear", regYear) :
                new ObjectParameter("RegYear", typeof(int));
    
            var regMonthParameter = regMonth.HasValue ?
                new ObjectParameter("RegMonth", regMonth) :
                new ObjectParameter("RegMonth", typeof(int));
    
            // Coordinates travel as strings exactly as given. Any numeric format rules are left to
            // the procedure, since nothing here converts or validates them.
            var towedFromLatParameter = towedFromLat != null ?
                new ObjectParameter("TowedFromLat", towedFromLat) :
                new ObjectParameter("TowedFromLat", typeof(string));
    
            var towedFromLongParameter = towedFromLong != null ?
                new ObjectParameter("TowedFromLong", towedFromLong) :
                new ObjectParameter("TowedFromLong", typeof(string));
    
            var towReasonIdParameter = towReasonId.HasValue ?
                new ObjectParameter("TowReasonId", towReasonId) :
                new ObjectParameter("TowReasonId", typeof(int));
    
            // Nullable bool flags follow the same rule with typeof(bool). A null flag is therefore
            // sent as NULL, not as false, and any defaulting is left to the procedure.
            var isExtraLabFeeParameter = isExtraLabFee.HasValue ?
                new ObjectParameter("IsExtraLabFee", isExtraLabFee) :
                new ObjectParameter("IsExtraLabFee", typeof(bool));
    
            var isExtraDistFeeParameter = isExtraDistFee.HasValue ?
                new ObjectParameter("IsExtraDistFee", isExtraDistFee) :
                new ObjectParameter("IsExtraDistFee", typeof(bool));
    
            var officer_NameParameter = officer_Name != null ?
                new ObjectParameter("Officer_Name", officer_Name) :
                new ObjectParameter("Officer_Name", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var unitParameter = unit != null ?
                new ObjectParameter("Unit", unit) :
                new ObjectParameter("Unit", typeof(string));
    
            // The wrecker type and the towed-to destination are separate optional ints.
            // TowedToOtherLoc, two blocks down, is a free-text string passed alongside towedTo
            // with no check here linking the two.
            var wreckerTypeIdParameter = wreckerTypeId.HasValue ?
                new ObjectParameter("WreckerTypeId", wreckerTypeId) :
                new ObjectParameter("WreckerTypeId", typeof(int));
    
            var towedToParameter = towedTo.HasValue ?
                new ObjectParameter("TowedTo", towedTo) :
                new ObjectParameter("TowedTo", typeof(int));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            var extraHourParameter = extraHour != null ?
                new ObjectParameter("ExtraHour", extraHour) :
                new ObjectParameter("ExtraHour", typeof(string));
    
            // The event, crash and case identifiers are strings, not ints, so they pass through
            // unchanged and are never converted to numbers here.
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // The five output ObjectParameters are passed as received, after all inputs. Their
            // Value properties are filled once ExecuteFunction returns, so callers read tCNOut,
            // tIDOut and the two date-times from those same objects after the call. A duplicate
            // parameter name in this list would be rejected by the parameter collection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_Receive_Vehicle", towing_IdParameter, storage_IdParameter, space_IdParameter, storage_Status_IdParameter, colorIdParameter, makeIdParameter, modelIdParameter, yearParameter, towed_FromParameter, tagParameter, tCNParameter, vINParameter, userIdParameter, licenseStateIdParameter, vehicleTypeIdParameter, wreckerIdParameter, towTruckTypeParameter, regYearParameter, regMonthParameter, towedFromLatParameter, towedFromLongParameter, towReasonIdParameter, isExtraLabFeeParameter, isExtraDistFeeParameter, officer_NameParameter, officerBadgeParameter, unitParameter, wreckerTypeIdParameter, towedToParameter, towedToOtherLocParameter, extraHourParameter, event_IdParameter, crash_IdParameter, case_IdParameter, resultStatus, tCNOut, receivedDateTimeOut, tIDOut, towedDateTimeOut);
        }

        /// <summary>
        /// Same signature, parameter names and null handling as Mob_SP_Save_Receive_Vehicle, but it
        /// runs the FI_Save_Receive_Vehicle procedure. A change to one parameter list must be
        /// mirrored in the other, or the two entry points will bind different inputs.
        /// </summary>
        public virtual int FI_Save_Receive_Vehicle(Nullable<int> towing_Id, Nullable<int> storage_Id, Nullable<int> space_Id, Nullable<int> storage_Status_Id, Nullable<int> colorId, Nullable<int> makeId, Nullable<int> modelId, string year, string towed_From, string tag, string tCN, string vIN, Nullable<int> userId, Nullable<int> licenseStateId, Nullable<int> vehicleTypeId, Nullable<int> wreckerId, Nullable<int> towTruckType, Nullable<int> regYear, Nullable<int> regMonth, string towedFromLat, string towedFromLong, Nullable<int> towReasonId, Nullable<bool> isExtraLabFee, Nullable<bool> isExtraDistFee, string officer_Name, string officerBadge, string unit, Nullable<int> wreckerTypeId, Nullable<int> towedTo, string towedToOtherLoc, string extraHour, string event_Id, string crash_Id, string case_Id, ObjectParameter resultStatus, ObjectParameter tCNOut, ObjectParameter receivedDateTimeOut, ObjectParameter tIDOut, ObjectParameter towedDateTimeOut)
        {
            // Each conversion here is identical to the block in the method above, including the
            // typed-null fallback for missing values.
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var space_IdParameter = space_Id.HasValue ?
                new ObjectParameter("Space_Id", space_Id) :
                new ObjectParameter("Space_Id", typeof(int));
    
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            var colorIdParameter = colorId.HasValue ?
                new ObjectParameter("ColorId", colorId) :
                new ObjectParameter("ColorId", typeof(int));
    
            var makeIdParameter = makeId.HasValue ?
                new ObjectParameter("MakeId", makeId) :
                new ObjectParameter("MakeId", typeof(int));
    
            var modelIdParameter = modelId.HasValue ?
                new ObjectParameter("ModelId", modelId) :
                new ObjectParameter("ModelId", typeof(int));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var towed_FromParameter = towed_From != null ?
                new ObjectParameter("Towed_From", towed_From) :
                new ObjectParameter("Towed_From", typeof(string));
    
            var tagParameter = tag != null ?
                new ObjectParameter("Tag", tag) :
                new ObjectParameter("Tag", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var licenseStateIdParameter = licenseStateId.HasValue ?
                new ObjectParameter("LicenseStateId", licenseStateId) :
                new ObjectParameter("LicenseStateId", typeof(int));
    
            var vehicleTypeIdParameter = vehicleTypeId.HasValue ?
                new ObjectParameter("VehicleTypeId", vehicleTypeId) :
                new ObjectParameter("VehicleTypeId", typeof(int));
    
            var wreckerIdParameter = wreckerId.HasValue ?
                new ObjectParameter("WreckerId", wreckerId) :
                new ObjectParameter("WreckerId", typeof(int));
    
            var towTruckTypeParameter = towTruckType.HasValue ?
                new ObjectParameter("TowTruckType", towTruckType) :
                new ObjectParameter("TowTruckType", typeof(int));
    
            var regYearParameter = regYear.HasValue ?
                new ObjectParameter("RegYear", regYear) :
                new ObjectParameter("RegYear", typeof(int));
    
            var regMonthParameter = regMonth.HasValue ?
                new ObjectParameter("RegMonth", regMonth) :
                new ObjectParameter("RegMonth", typeof(int));
    
            var towedFromLatParameter = towedFromLat != null ?
                new ObjectParameter("TowedFromLat", towedFromLat) :
                new ObjectParameter("TowedFromLat", typeof(string));
    
            var towedFromLongParameter = towedFromLong != null ?
                new ObjectParameter("TowedFromLong", towedFromLong) :
                new ObjectParameter("TowedFromLong", typeof(string));
    
            var towReasonIdParameter = towReasonId.HasValue ?
                new ObjectParameter("TowReasonId", towReasonId) :
                new ObjectParameter("TowReasonId", typeof(int));
    
            // Both fee flags again fall back to a bool-typed NULL when absent, never to false.
            var isExtraLabFeeParameter = isExtraLabFee.HasValue ?
                new ObjectParameter("IsExtraLabFee", isExtraLabFee) :
                new ObjectParameter("IsExtraLabFee", typeof(bool));
    
            var isExtraDistFeeParameter = isExtraDistFee.HasValue ?
                new ObjectParameter("IsExtraDistFee", isExtraDistFee) :
                new ObjectParameter("IsExtraDistFee", typeof(bool));
    
            var officer_NameParameter = officer_Name != null ?
                new ObjectParameter("Officer_Name", officer_Name) :
                new ObjectParameter("Officer_Name", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var unitParameter = unit != null ?
                new ObjectParameter("Unit", unit) :
                new ObjectParameter("Unit", typeof(string));
    
            var wreckerTypeIdParameter = wreckerTypeId.HasValue ?
                new ObjectParameter("WreckerTypeId", wreckerTypeId) :
                new ObjectParameter("WreckerTypeId", typeof(int));
    
            var towedToParameter = towedTo.HasValue ?
                new ObjectParameter("TowedTo", towedTo) :
                new ObjectParameter("TowedTo", typeof(int));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            var extraHourParameter = extraHour != null ?
                new ObjectParameter("ExtraHour", extraHour) :
                new ObjectParameter("ExtraHour", typeof(string));
    
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // Only the function name differs from the call above. Output values land in the
            // caller's ObjectParameter objects exactly as for the mobile save.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_Save_Receive_Vehicle", towing_IdParameter, storage_IdParameter, space_IdParameter, storage_Status_IdParameter, colorIdParameter, makeIdParameter, modelIdParameter, yearParameter, towed_FromParameter, tagParameter, tCNParameter, vINParameter, userIdParameter, licenseStateIdParameter, vehicleTypeIdParameter, wreckerIdParameter, towTruckTypeParameter, regYearParameter, regMonthParameter, towedFromLatParameter, towedFromLongParameter, towReasonIdParameter, isExtraLabFeeParameter, isExtraDistFeeParameter, officer_NameParameter, officerBadgeParameter, unitParameter, wreckerTypeIdParameter, towedToParameter, towedToOtherLocParameter, extraHourParameter, event_IdParameter, crash_IdParameter, case_IdParameter, resultStatus, tCNOut, receivedDateTimeOut, tIDOut, towedDateTimeOut);
        }

        /// <summary>
        /// Takes no parameters and maps each returned row to Mob_Select_Auction_Dates_Result. An
        /// ObjectResult can be enumerated only once, so callers that need the rows twice must
        /// materialise them first, for example with ToList.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Auction_Dates_Result> Mob_Select_Auction_Dates()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Auction_Dates_Result>("Mob_Select_Auction_Dates");
        }

        /// <summary>
        /// Returns AuctionDates rows from the FI_AuctionDates procedure using the context's default
        /// merge option, which is AppendOnly in this API.
        /// </summary>
        public virtual ObjectResult<AuctionDates> FI_AuctionDates()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionDates>("FI_AuctionDates");
        }

        /// <summary>
        /// Same procedure as the overload above. The caller's MergeOption controls how returned
        /// AuctionDates objects relate to ones the context already tracks; for example, NoTracking
        /// returns objects the context does not track.
        /// </summary>
        public virtual ObjectResult<AuctionDates> FI_AuctionDates(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionDates>("FI_AuctionDates", mergeOption);
        }

        /// <summary>
        /// Runs Mob_Select_Auction_Schedule filtered by an auction id and a storage-id string.
        /// Either may be null, which sends a typed NULL, and the procedure decides what a NULL
        /// filter means.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Auction_Schedule_Result> Mob_Select_Auction_Schedule(Nullable<int> aucId, string stoargeIds)
        {
            var aucIdParameter = aucId.HasValue ?
                new ObjectParameter("AucId", aucId) :
                new ObjectParameter("AucId", typeof(int));
    
            // The parameter name is spelled "StoargeIds", and that exact string is what binds to
            // the procedure parameter, so it cannot be corrected here alone. The string's internal
            // format is passed through untouched.
            var stoargeIdsParameter = stoargeIds != null ?
                new ObjectParameter("StoargeIds", stoargeIds) :
                new ObjectParameter("StoargeIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Auction_Schedule_Result>("Mob_Select_Auction_Schedule", aucIdParameter, stoargeIdsParameter);
        }

        /// <summary>
        /// Runs FI_Auction_Schedule with the same two inputs and null handling as the mobile
        /// variant, returning AuctionSchedule rows under the default merge option.
        /// </summary>
        public virtual ObjectResult<AuctionSchedule> FI_Auction_Schedule(Nullable<int> aucId, string stoargeIds)
        {
            var aucIdParameter = aucId.HasValue ?
                new ObjectParameter("AucId", aucId) :
                new ObjectParameter("AucId", typeof(int));
    
            var stoargeIdsParameter = stoargeIds != null ?
                new ObjectParameter("StoargeIds", stoargeIds) :
                new ObjectParameter("StoargeIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionSchedule>("FI_Auction_Schedule", aucIdParameter, stoargeIdsParameter);
        }

        /// <summary>
        /// Identical inputs to the overload above, plus a MergeOption the caller chooses for the
        /// returned AuctionSchedule objects.
        /// </summary>
        public virtual ObjectResult<AuctionSchedule> FI_Auction_Schedule(Nullable<int> aucId, string stoargeIds, MergeOption mergeOption)
        {
            var aucIdParameter = aucId.HasValue ?
                new ObjectParameter("AucId", aucId) :
                new ObjectParameter("AucId", typeof(int));
    
            var stoargeIdsParameter = stoargeIds != null ?
                new ObjectParameter("StoargeIds", stoargeIds) :
                new ObjectParameter("StoargeIds", typeof(string));
    
            // In this ExecuteFunction overload the mergeOption comes before the parameter list, so
            // the argument order differs from the two-argument call above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionSchedule>("FI_Auction_Schedule", mergeOption, aucIdParameter, stoargeIdsParameter);
        }

        /// <summary>
        /// Parameterless read that maps rows from Mob_Select_Damages_Noted into
        /// Mob_Select_Damages_Noted_Result objects; enumerate the result only once.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Damages_Noted_Result> Mob_Select_Damages_Noted()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Damages_Noted_Result>("Mob_Select_Damages_Noted");
        }

        /// <summary>
        /// Reads the FI_DamageTypes procedure into DamageTypes objects under the default merge
        /// option.
        /// </summary>
        public virtual ObjectResult<DamageTypes> FI_DamageTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageTypes>("FI_DamageTypes");
        }

        /// <summary>
        /// Same procedure with a caller-chosen MergeOption, for example NoTracking to get rows the
        /// context does not track.
        /// </summary>
        public virtual ObjectResult<DamageTypes> FI_DamageTypes(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageTypes>("FI_DamageTypes", mergeOption);
        }

        /// <summary>
        /// Parameterless read of the Mob_Select_Parts procedure, mapped to Mob_Select_Parts_Result
        /// rows.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Parts_Result> Mob_Select_Parts()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Parts_Result>("Mob_Select_Parts");
        }

        /// <summary>
        /// Reads FI_Parts into Parts objects under the default merge option.
        /// </summary>
        public virtual ObjectResult<Parts> FI_Parts()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Parts>("FI_Parts");
        }

        /// <summary>
        /// Same FI_Parts call but with the caller's MergeOption, which decides whether the context
        /// tracks the returned Parts and how it merges them with ones already loaded.
        /// </summary>
        public virtual ObjectResult<Parts> FI_Parts(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Parts>("FI_Parts", mergeOption);
        }

        /// <summary>
        /// Runs Mob_Save_Damages with four optional ids. Each null becomes an int-typed NULL, so
        /// any required-field rule is left to the procedure. Unlike the vehicle saves it takes no
        /// output parameters, so the int count is the only result the caller gets back.
        /// </summary>
        public virtual int Mob_Save_Damages(Nullable<int> towingId, Nullable<int> damageId, Nullable<int> partId, Nullable<int> userId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var damageIdParameter = damageId.HasValue ?
                new ObjectParameter("DamageId", damageId) :
                new ObjectParameter("DamageId", typeof(int));
    
            var partIdParameter = partId.HasValue ?
                new ObjectParameter("PartId", partId) :
                new ObjectParameter("PartId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The parameters go in the order TowingId, DamageId, PartId, UserId. The names inside
            // each ObjectParameter, not the variable names, must match the procedure's declared
            // parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_Save_Damages", towingIdParameter, damageIdParameter, partIdParameter, userIdParameter);
        }
    }
}
