/*
 * Exposes database stored procedures as typed methods on the DC_AIMSEntities context, through the
 * Entity Framework function imports declared in the model. Each method turns its arguments into
 * named ObjectParameter objects. A nullable int with no value or a null string becomes a typed
 * NULL parameter. The method then reaches the underlying ObjectContext and runs the import with
 * ExecuteFunction. Generic calls return an ObjectResult of the mapped result type, while
 * GetDispatchSummaryRecentYear and SaveDispatchStatus use the non-generic call and return an int.
 * The methods keep no state of their own beyond the context, so no call order is required.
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
        /// Runs the GetVehicleDetail import for one towing id and returns its rows as
        /// GetVehicleDetail_Result objects; like every method here it is virtual, so a derived
        /// context can replace it.
        /// </summary>
        public virtual ObjectResult<GetVehicleDetail_Result> GetVehicleDetail(Nullable<int> towingId)
        {
            // With a value the parameter carries it, so GetVehicleDetail(5) sends TowingId = 5;
            // without one, the name-and-type constructor leaves Value null, so
            // GetVehicleDetail(null) sends a database NULL typed as int rather than omitting the
            // parameter.
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the only way
            // to reach ObjectContext and its ExecuteFunction; the returned ObjectResult can be
            // enumerated only once, so callers that need the rows twice must copy them, for
            // example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVehicleDetail_Result>("GetVehicleDetail", towingIdParameter);
        }
    
        /// <summary>
        /// Runs the GetWreckerRotation import with four filter values and materializes
        /// WreckerRotations objects using the default merge option of ExecuteFunction.
        /// </summary>
        public virtual ObjectResult<WreckerRotations> GetWreckerRotation(string typeId, Nullable<int> zoneId, Nullable<int> rRId, Nullable<int> mode)
        {
            // Only null becomes a database NULL here; an empty string is non-null and is sent as
            // an empty text value, which the procedure may treat differently from NULL.
            var typeIdParameter = typeId != null ?
                new ObjectParameter("TypeId", typeId) :
                new ObjectParameter("TypeId", typeof(string));
    
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var rRIdParameter = rRId.HasValue ?
                new ObjectParameter("RRId", rRId) :
                new ObjectParameter("RRId", typeof(int));
    
            var modeParameter = mode.HasValue ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(int));
    
            // The string names given to each ObjectParameter, like the import name, must match the
            // parameters of the function import in the model, or the call fails at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<WreckerRotations>("GetWreckerRotation", typeIdParameter, zoneIdParameter, rRIdParameter, modeParameter);
        }
    
        /// <summary>
        /// Same call as the four-argument overload, but the caller chooses how returned
        /// WreckerRotations objects interact with the context's change tracking, for example
        /// NoTracking to skip tracking or OverwriteChanges to refresh already-tracked objects.
        /// </summary>
        public virtual ObjectResult<WreckerRotations> GetWreckerRotation(string typeId, Nullable<int> zoneId, Nullable<int> rRId, Nullable<int> mode, MergeOption mergeOption)
        {
            var typeIdParameter = typeId != null ?
                new ObjectParameter("TypeId", typeId) :
                new ObjectParameter("TypeId", typeof(string));
    
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var rRIdParameter = rRId.HasValue ?
                new ObjectParameter("RRId", rRId) :
                new ObjectParameter("RRId", typeof(int));
    
            var modeParameter = mode.HasValue ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(int));
    
            // The mergeOption argument comes before the parameter list, matching the
            // ExecuteFunction overload that accepts it; the parameters themselves are built
            // exactly as in the other overload.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<WreckerRotations>("GetWreckerRotation", mergeOption, typeIdParameter, zoneIdParameter, rRIdParameter, modeParameter);
        }
    
        /// <summary>
        /// Parameterless imports like this one need no ObjectParameter setup; the call only names
        /// the import and the result type each row is mapped to.
        /// </summary>
        public virtual ObjectResult<GetZones_Result> GetZones()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetZones_Result>("GetZones");
        }
    
        public virtual ObjectResult<GetConfigDetails_Result> GetConfigDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetConfigDetails_Result>("GetConfigDetails");
        }
    
        /// <summary>
        /// Dispatch, released, auctioned, received and fees summaries below all follow this
        /// pattern, each naming its own import and result type.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummaryMonthWise_Result> GetDispatchSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryMonthWise_Result>("GetDispatchSummaryMonthWise");
        }
    
        /// <summary>
        /// Unlike the typed summary calls, this uses the non-generic ExecuteFunction, so no rows
        /// are materialized and the caller gets back only an int.
        /// </summary>
        public virtual int GetDispatchSummaryRecentYear()
        {
            // The non-generic ExecuteFunction returns the affected-row count reported by the
            // provider, not the procedure's result set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetDispatchSummaryRecentYear");
        }
    
        /// <summary>
        /// Runs a separate import, GetDispatchSummaryRecentYear1, that is mapped to a result type,
        /// so callers wanting rows for this summary use this method instead of the int-returning
        /// one.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummaryRecentYear1_Result> GetDispatchSummaryRecentYear1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryRecentYear1_Result>("GetDispatchSummaryRecentYear1");
        }
    
        public virtual ObjectResult<GetDispatchSummaryTowReasonWise_Result> GetDispatchSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryTowReasonWise_Result>("GetDispatchSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Released-vehicle summaries come in month, recent-year and tow-reason forms, mirroring
        /// the dispatch summaries; each is a separate import and result type.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummaryMonthWise_Result> GetReleasedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryMonthWise_Result>("GetReleasedSummaryMonthWise");
        }
    
        public virtual ObjectResult<GetReleasedSummaryRecentYear_Result> GetReleasedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryRecentYear_Result>("GetReleasedSummaryRecentYear");
        }
    
        public virtual ObjectResult<GetReleasedSummaryTowReasonWise_Result> GetReleasedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryTowReasonWise_Result>("GetReleasedSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Auctioned summaries use the same three forms, each calling its own import with no
        /// arguments.
        /// </summary>
        public virtual ObjectResult<GetAuctionedSummaryMonthWise_Result> GetAuctionedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryMonthWise_Result>("GetAuctionedSummaryMonthWise");
        }
    
        public virtual ObjectResult<GetAuctionedSummaryRecentYear_Result> GetAuctionedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryRecentYear_Result>("GetAuctionedSummaryRecentYear");
        }
    
        public virtual ObjectResult<GetAuctionedSummaryTowReasonWise_Result> GetAuctionedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryTowReasonWise_Result>("GetAuctionedSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Received summaries add a fourth, section-wise form alongside month, recent-year and
        /// tow-reason.
        /// </summary>
        public virtual ObjectResult<GetReceivedSummaryMonthWise_Result> GetReceivedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryMonthWise_Result>("GetReceivedSummaryMonthWise");
        }
    
        public virtual ObjectResult<GetReceivedSummaryRecentYear_Result> GetReceivedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryRecentYear_Result>("GetReceivedSummaryRecentYear");
        }
    
        public virtual ObjectResult<GetReceivedSummaryTowReasonWise_Result> GetReceivedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryTowReasonWise_Result>("GetReceivedSummaryTowReasonWise");
        }
    
        public virtual ObjectResult<GetReceivedSummarySectionWise_Result> GetReceivedSummarySectionWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummarySectionWise_Result>("GetReceivedSummarySectionWise");
        }
    
        /// <summary>
        /// Fee summaries are split by fee type, month and recent year.
        /// </summary>
        public virtual ObjectResult<GetFeesSummaryFeeTypeWise_Result> GetFeesSummaryFeeTypeWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryFeeTypeWise_Result>("GetFeesSummaryFeeTypeWise");
        }
    
        public virtual ObjectResult<GetFeesSummaryMonthWise_Result> GetFeesSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryMonthWise_Result>("GetFeesSummaryMonthWise");
        }
    
        public virtual ObjectResult<GetFeesSummaryRecentYear_Result> GetFeesSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryRecentYear_Result>("GetFeesSummaryRecentYear");
        }
    
        /// <summary>
        /// Paging and filter values are passed through unchanged; no range check happens here, so a
        /// zero, negative or null page number or size reaches the procedure as given.
        /// </summary>
        public virtual ObjectResult<SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1_Result> SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1(Nullable<int> pAGE_NUMBER, Nullable<int> pAGE_SIZE, string aUCTIONREPORTDATE, string storageId)
        {
            var pAGE_NUMBERParameter = pAGE_NUMBER.HasValue ?
                new ObjectParameter("PAGE_NUMBER", pAGE_NUMBER) :
                new ObjectParameter("PAGE_NUMBER", typeof(int));
    
            var pAGE_SIZEParameter = pAGE_SIZE.HasValue ?
                new ObjectParameter("PAGE_SIZE", pAGE_SIZE) :
                new ObjectParameter("PAGE_SIZE", typeof(int));
    
            // The report date travels as a string, so its format is whatever the procedure
            // accepts; a null date becomes a typed NULL text parameter, not a default date.
            var aUCTIONREPORTDATEParameter = aUCTIONREPORTDATE != null ?
                new ObjectParameter("AUCTIONREPORTDATE", aUCTIONREPORTDATE) :
                new ObjectParameter("AUCTIONREPORTDATE", typeof(string));
    
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));
    
            // Parameter order in this call follows the method's argument order; the names set on
            // each ObjectParameter must still match the import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1_Result>("SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1", pAGE_NUMBERParameter, pAGE_SIZEParameter, aUCTIONREPORTDATEParameter, storageIdParameter);
        }
    
        /// <summary>
        /// Both filters are optional; calling GetEffectivedates(3, null) sends ZoneId = 3 and
        /// WreckerType as a typed int NULL.
        /// </summary>
        public virtual ObjectResult<GetEffectivedates_Result> GetEffectivedates(Nullable<int> zoneId, Nullable<int> wreckerType)
        {
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var wreckerTypeParameter = wreckerType.HasValue ?
                new ObjectParameter("WreckerType", wreckerType) :
                new ObjectParameter("WreckerType", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetEffectivedates_Result>("GetEffectivedates", zoneIdParameter, wreckerTypeParameter);
        }
    
        /// <summary>
        /// Calls a different import, GetWreckerRotation1, yet takes the same four arguments and
        /// materializes the same WreckerRotations type as GetWreckerRotation.
        /// </summary>
        public virtual ObjectResult<WreckerRotations> GetWreckerRotation1(string typeId, Nullable<int> zoneId, Nullable<int> rRId, Nullable<int> mode)
        {
            var typeIdParameter = typeId != null ?
                new ObjectParameter("TypeId", typeId) :
                new ObjectParameter("TypeId", typeof(string));
    
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var rRIdParameter = rRId.HasValue ?
                new ObjectParameter("RRId", rRId) :
                new ObjectParameter("RRId", typeof(int));
    
            var modeParameter = mode.HasValue ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<WreckerRotations>("GetWreckerRotation1", typeIdParameter, zoneIdParameter, rRIdParameter, modeParameter);
        }
    
        /// <summary>
        /// MergeOption overload of GetWreckerRotation1, built the same way as the
        /// GetWreckerRotation overload that accepts a merge option.
        /// </summary>
        public virtual ObjectResult<WreckerRotations> GetWreckerRotation1(string typeId, Nullable<int> zoneId, Nullable<int> rRId, Nullable<int> mode, MergeOption mergeOption)
        {
            var typeIdParameter = typeId != null ?
                new ObjectParameter("TypeId", typeId) :
                new ObjectParameter("TypeId", typeof(string));
    
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var rRIdParameter = rRId.HasValue ?
                new ObjectParameter("RRId", rRId) :
                new ObjectParameter("RRId", typeof(int));
    
            var modeParameter = mode.HasValue ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<WreckerRotations>("GetWreckerRotation1", mergeOption, typeIdParameter, zoneIdParameter, rRIdParameter, modeParameter);
        }

        /// <summary>
        /// Returns ticket type rows from the GetTicketTypes import with no arguments.
        /// </summary>
        public virtual ObjectResult<GetTicketTypes_Result> GetTicketTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTicketTypes_Result>("GetTicketTypes");
        }
    
        /// <summary>
        /// Returns condition rows from the GetCondition import with no arguments.
        /// </summary>
        public virtual ObjectResult<GetCondition_Result> GetCondition()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCondition_Result>("GetCondition");
        }
    
        /// <summary>
        /// Wraps the SearchTow import, which takes 26 arguments: three nullable ints (page_number,
        /// page_size, wrecker_Id) and 23 strings, each null one sent as a typed NULL.
        /// </summary>
        public virtual ObjectResult<SearchTow_Result> SearchTow(Nullable<int> page_number, Nullable<int> page_size, string sortColumn, string sortOrder, string storageId, string vehPlateNum, string vehVinNum, string make, string year, string topColor, string start_Date, string end_Date, string towReason, string is_Blocked, string tow_Status, string impound_Num, string storage_Cat, string driver_Name, string owner_Name, Nullable<int> wrecker_Id, string requested_By, string created_by, string towedfrom, string receiveddate, string storagestatus, string violationNum)
        {
            var page_numberParameter = page_number.HasValue ?
                new ObjectParameter("page_number", page_number) :
                new ObjectParameter("page_number", typeof(int));
    
            var page_sizeParameter = page_size.HasValue ?
                new ObjectParameter("page_size", page_size) :
                new ObjectParameter("page_size", typeof(int));
    
            // SortColumn and SortOrder are sent as plain values; which columns or orders are
            // accepted is decided by the procedure, not checked here.
            var sortColumnParameter = sortColumn != null ?
                new ObjectParameter("SortColumn", sortColumn) :
                new ObjectParameter("SortColumn", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            // This import names its parameter storageId in lower camel case, while the exception
            // report import uses StorageId; each name must match its own import.
            var storageIdParameter = storageId != null ?
                new ObjectParameter("storageId", storageId) :
                new ObjectParameter("storageId", typeof(string));
    
            var vehPlateNumParameter = vehPlateNum != null ?
                new ObjectParameter("vehPlateNum", vehPlateNum) :
                new ObjectParameter("vehPlateNum", typeof(string));
    
            var vehVinNumParameter = vehVinNum != null ?
                new ObjectParameter("vehVinNum", vehVinNum) :
                new ObjectParameter("vehVinNum", typeof(string));
    
            var makeParameter = make != null ?
                new ObjectParameter("make", make) :
                new ObjectParameter("make", typeof(string));
    
            // Year is a string here, so a value such as "2015" is passed as text rather than a
            // number.
            var yearParameter = year != null ?
                new ObjectParameter("year", year) :
                new ObjectParameter("year", typeof(string));
    
            var topColorParameter = topColor != null ?
                new ObjectParameter("topColor", topColor) :
                new ObjectParameter("topColor", typeof(string));
    
            // Start and end dates are strings, so no date parsing or ordering check happens before
            // the call; an end date before the start date is passed as given.
            var start_DateParameter = start_Date != null ?
                new ObjectParameter("Start_Date", start_Date) :
                new ObjectParameter("Start_Date", typeof(string));
    
            var end_DateParameter = end_Date != null ?
                new ObjectParameter("End_Date", end_Date) :
                new ObjectParameter("End_Date", typeof(string));
    
            var towReasonParameter = towReason != null ?
                new ObjectParameter("towReason", towReason) :
                new ObjectParameter("towReason", typeof(string));
    
            // is_Blocked is a string, not a bool, so its accepted values are set by the procedure.
            var is_BlockedParameter = is_Blocked != null ?
                new ObjectParameter("is_Blocked", is_Blocked) :
                new ObjectParameter("is_Blocked", typeof(string));
    
            var tow_StatusParameter = tow_Status != null ?
                new ObjectParameter("Tow_Status", tow_Status) :
                new ObjectParameter("Tow_Status", typeof(string));
    
            var impound_NumParameter = impound_Num != null ?
                new ObjectParameter("Impound_Num", impound_Num) :
                new ObjectParameter("Impound_Num", typeof(string));
    
            var storage_CatParameter = storage_Cat != null ?
                new ObjectParameter("Storage_Cat", storage_Cat) :
                new ObjectParameter("Storage_Cat", typeof(string));
    
            var driver_NameParameter = driver_Name != null ?
                new ObjectParameter("Driver_Name", driver_Name) :
                new ObjectParameter("Driver_Name", typeof(string));
    
            var owner_NameParameter = owner_Name != null ?
                new ObjectParameter("Owner_Name", owner_Name) :
                new ObjectParameter("Owner_Name", typeof(string));
    
            // wrecker_Id is the only nullable int filter, so leaving it null sends a typed int
            // NULL instead of a text NULL.
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            var requested_ByParameter = requested_By != null ?
                new ObjectParameter("Requested_By", requested_By) :
                new ObjectParameter("Requested_By", typeof(string));
    
            var created_byParameter = created_by != null ?
                new ObjectParameter("created_by", created_by) :
                new ObjectParameter("created_by", typeof(string));
    
            var towedfromParameter = towedfrom != null ?
                new ObjectParameter("towedfrom", towedfrom) :
                new ObjectParameter("towedfrom", typeof(string));
    
            var receiveddateParameter = receiveddate != null ?
                new ObjectParameter("receiveddate", receiveddate) :
                new ObjectParameter("receiveddate", typeof(string));
    
            var storagestatusParameter = storagestatus != null ?
                new ObjectParameter("storagestatus", storagestatus) :
                new ObjectParameter("storagestatus", typeof(string));
    
            var violationNumParameter = violationNum != null ?
                new ObjectParameter("ViolationNum", violationNum) :
                new ObjectParameter("ViolationNum", typeof(string));
    
            // All 26 parameters are always passed, null filters included, so the procedure
            // receives every argument on each call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTow_Result>("SearchTow", page_numberParameter, page_sizeParameter, sortColumnParameter, sortOrderParameter, storageIdParameter, vehPlateNumParameter, vehVinNumParameter, makeParameter, yearParameter, topColorParameter, start_DateParameter, end_DateParameter, towReasonParameter, is_BlockedParameter, tow_StatusParameter, impound_NumParameter, storage_CatParameter, driver_NameParameter, owner_NameParameter, wrecker_IdParameter, requested_ByParameter, created_byParameter, towedfromParameter, receiveddateParameter, storagestatusParameter, violationNumParameter);
        }

        /// <summary>
        /// Returns rate rows for one towing id from the Select_Rates_DC import; a null id is sent
        /// as a typed int NULL.
        /// </summary>
        public virtual ObjectResult<Select_Rates_DC_Result> Select_Rates_DC(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Rates_DC_Result>("Select_Rates_DC", towing_IdParameter);
        }
    
        /// <summary>
        /// Writes a dispatch status through the SaveDispatchStatus import and returns the
        /// affected-row count from the non-generic ExecuteFunction rather than any rows.
        /// </summary>
        public virtual int SaveDispatchStatus(Nullable<int> dispatchId, Nullable<int> statusId, string date, string modified_By)
        {
            var dispatchIdParameter = dispatchId.HasValue ?
                new ObjectParameter("DispatchId", dispatchId) :
                new ObjectParameter("DispatchId", typeof(int));
    
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            // The status date travels as a string, so any format conversion is left to the
            // procedure; a null date becomes a typed NULL text parameter.
            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));
    
            var modified_ByParameter = modified_By != null ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(string));
    
            // Nothing here calls SaveChanges; the procedure runs on its own command when this line
            // executes, and the int result is whatever count the provider reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDispatchStatus", dispatchIdParameter, statusIdParameter, dateParameter, modified_ByParameter);
        }
    
        /// <summary>
        /// Returns timing rows for one dispatch id from GetDispatchTimings, using the same
        /// typed-NULL handling as the other single-id methods.
        /// </summary>
        public virtual ObjectResult<GetDispatchTimings_Result> GetDispatchTimings(Nullable<int> dispatchId)
        {
            var dispatchIdParameter = dispatchId.HasValue ?
                new ObjectParameter("DispatchId", dispatchId) :
                new ObjectParameter("DispatchId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchTimings_Result>("GetDispatchTimings", dispatchIdParameter);
        }
    
        /// <summary>
        /// Returns towed-to rows from the parameterless GetTowedTo import.
        /// </summary>
        public virtual ObjectResult<GetTowedTo_Result> GetTowedTo()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTowedTo_Result>("GetTowedTo");
        }
    
        /// <summary>
        /// Returns wrecker type rows from the parameterless GetWreckerType import.
        /// </summary>
        public virtual ObjectResult<GetWreckerType_Result> GetWreckerType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetWreckerType_Result>("GetWreckerType");
        }
    }
}
