/*
 * Wraps database functions for tow dispatch records and request notifications as typed methods on
 * the Entity Framework context. Each method turns its C# arguments into named ObjectParameter
 * objects, passes them to ObjectContext.ExecuteFunction, and returns whatever that call returns. A
 * null argument becomes a parameter that carries only a CLR type and no value, so the function
 * still receives every parameter. Output values come back through ObjectParameter objects that the
 * caller creates and reads after the call. The methods share no state beyond the context itself.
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
        /// Saves one vehicle description and returns the int from ExecuteFunction, which for a
        /// non-query function import is the affected-row count. The parameter named requestId is
        /// built by the caller and is not wrapped here. Any value the function writes back can be
        /// read from that caller's object after this returns. The method is virtual, so a subclass
        /// can replace the database call.
        /// </summary>
        public virtual int SaveVehicleInfoDispatch(string recordNum, string licensePlate, string vin, string state, string make, string otherMake, string model, string otherModel, Nullable<int> year, string topColor, string secondColor, string towCompany, ObjectParameter requestId)
        {
            // A null string uses the (name, Type) constructor, so the parameter is typed as string
            // but has no value and reaches the database as NULL. An empty string is not null, so
            // "" takes the first branch and is sent as a real value.
            var recordNumParameter = recordNum != null ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(string));

            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));

            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));

            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));

            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));

            var otherMakeParameter = otherMake != null ?
                new ObjectParameter("OtherMake", otherMake) :
                new ObjectParameter("OtherMake", typeof(string));

            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));

            var otherModelParameter = otherModel != null ?
                new ObjectParameter("OtherModel", otherModel) :
                new ObjectParameter("OtherModel", typeof(string));

            // Year is a nullable int, so the test is HasValue rather than a null check. For
            // example, year = 2015 gives ObjectParameter("Year", 2015), while year = null gives a
            // valueless int-typed parameter. The function therefore sees NULL, not 0.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));

            var topColorParameter = topColor != null ?
                new ObjectParameter("TopColor", topColor) :
                new ObjectParameter("TopColor", typeof(string));

            var secondColorParameter = secondColor != null ?
                new ObjectParameter("SecondColor", secondColor) :
                new ObjectParameter("SecondColor", typeof(string));

            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));

            // The cast to IObjectContextAdapter exposes the ObjectContext that sits under this
            // DbContext. The string names given to each ObjectParameter, such as "RecordNum" and
            // "Vin", are what this call passes on. Renaming a C# argument has no effect, but
            // changing one of those strings does.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveVehicleInfoDispatch", recordNumParameter, licensePlateParameter, vinParameter, stateParameter, makeParameter, otherMakeParameter, modelParameter, otherModelParameter, yearParameter, topColorParameter, secondColorParameter, towCompanyParameter, requestId);
        }

        /// <summary>
        /// Saves a full tow dispatch record. It carries vehicle, officer, requester, location and
        /// timing fields, and returns the ExecuteFunction row count. The last three arguments,
        /// dispatchRecordId, towingId and towGUID, are caller-owned ObjectParameter objects passed
        /// through unchanged. A caller that wants the generated identifiers must keep references to
        /// them and read their values after the call.
        /// </summary>
        public virtual int SaveDispatchTow(string towCompanyRecordId, Nullable<int> dispatchStatusId, string towCompanyName, string towReasonName, string towLocationTypeName, string wreckerTypeName, string towedFromLocation, string towedToName, string impoundLotName, string towedToOtherLoc, string userName, string userFirstName, string userLastName, string unitNum, string eventNum, string crashNum, string caseNum, string officerName, string officerBadge, string licensePlate, string vIN, string makeName, string modelName, string unknownMake, string unknownModel, string topColorName, string secondColorName, string towedFromLat, string towedFromLong, Nullable<System.DateTime> dispatchArrivalDateTime, Nullable<System.DateTime> dispatchDepartDateTime, Nullable<System.DateTime> acceptDate, Nullable<System.DateTime> createdDate, Nullable<int> deleteFlag, Nullable<int> year, string licenseStateName, string stateLicNum, string vSFNum, string initiatedBy, string agencyName, string towedToLat, string towedToLong, string requesterName, string requesterEmail, string requesterPh, string zoneName, string externalId, ObjectParameter dispatchRecordId, ObjectParameter towingId, ObjectParameter towGUID)
        {
            // Every string argument in this method follows the same rule. Null becomes a valueless
            // string-typed parameter, and any other value, including "", is sent as it is.
            var towCompanyRecordIdParameter = towCompanyRecordId != null ?
                new ObjectParameter("TowCompanyRecordId", towCompanyRecordId) :
                new ObjectParameter("TowCompanyRecordId", typeof(string));

            // Nullable ints here, such as dispatchStatusId, deleteFlag and year, use HasValue. The
            // fallback type is int, so a missing value keeps its integer type and is sent as NULL.
            var dispatchStatusIdParameter = dispatchStatusId.HasValue ?
                new ObjectParameter("DispatchStatusId", dispatchStatusId) :
                new ObjectParameter("DispatchStatusId", typeof(int));

            var towCompanyNameParameter = towCompanyName != null ?
                new ObjectParameter("TowCompanyName", towCompanyName) :
                new ObjectParameter("TowCompanyName", typeof(string));

            var towReasonNameParameter = towReasonName != null ?
                new ObjectParameter("TowReasonName", towReasonName) :
                new ObjectParameter("TowReasonName", typeof(string));

            var towLocationTypeNameParameter = towLocationTypeName != null ?
                new ObjectParameter("TowLocationTypeName", towLocationTypeName) :
                new ObjectParameter("TowLocationTypeName", typeof(string));

            var wreckerTypeNameParameter = wreckerTypeName != null ?
                new ObjectParameter("WreckerTypeName", wreckerTypeName) :
                new ObjectParameter("WreckerTypeName", typeof(string));

            var towedFromLocationParameter = towedFromLocation != null ?
                new ObjectParameter("TowedFromLocation", towedFromLocation) :
                new ObjectParameter("TowedFromLocation", typeof(string));

            var towedToNameParameter = towedToName != null ?
                new ObjectParameter("TowedToName", towedToName) :
                new ObjectParameter("TowedToName", typeof(string));

            var impoundLotNameParameter = impoundLotName != null ?
                new ObjectParameter("ImpoundLotName", impoundLotName) :
                new ObjectParameter("ImpoundLotName", typeof(string));

            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));

            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            var userFirstNameParameter = userFirstName != null ?
                new ObjectParameter("UserFirstName", userFirstName) :
                new ObjectParameter("UserFirstName", typeof(string));

            var userLastNameParameter = userLastName != null ?
                new ObjectParameter("UserLastName", userLastName) :
                new ObjectParameter("UserLastName", typeof(string));

            var unitNumParameter = unitNum != null ?
                new ObjectParameter("UnitNum", unitNum) :
                new ObjectParameter("UnitNum", typeof(string));

            var eventNumParameter = eventNum != null ?
                new ObjectParameter("EventNum", eventNum) :
                new ObjectParameter("EventNum", typeof(string));

            var crashNumParameter = crashNum != null ?
                new ObjectParameter("CrashNum", crashNum) :
                new ObjectParameter("CrashNum", typeof(string));

            var caseNumParameter = caseNum != null ?
                new ObjectParameter("CaseNum", caseNum) :
                new ObjectParameter("CaseNum", typeof(string));

            var officerNameParameter = officerName != null ?
                new ObjectParameter("OfficerName", officerName) :
                new ObjectParameter("OfficerName", typeof(string));

            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));

            // This function takes its own parameter names, and they differ from
            // SaveVehicleInfoDispatch. Here the names are "VIN", "MakeName" and "TopColorName",
            // where that method uses "Vin", "Make" and "TopColor". The two name sets are not
            // interchangeable.
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));

            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));

            var makeNameParameter = makeName != null ?
                new ObjectParameter("MakeName", makeName) :
                new ObjectParameter("MakeName", typeof(string));

            var modelNameParameter = modelName != null ?
                new ObjectParameter("ModelName", modelName) :
                new ObjectParameter("ModelName", typeof(string));

            var unknownMakeParameter = unknownMake != null ?
                new ObjectParameter("UnknownMake", unknownMake) :
                new ObjectParameter("UnknownMake", typeof(string));

            var unknownModelParameter = unknownModel != null ?
                new ObjectParameter("UnknownModel", unknownModel) :
                new ObjectParameter("UnknownModel", typeof(string));

            var topColorNameParameter = topColorName != null ?
                new ObjectParameter("TopColorName", topColorName) :
                new ObjectParameter("TopColorName", typeof(string));

            var secondColorNameParameter = secondColorName != null ?
                new ObjectParameter("SecondColorName", secondColorName) :
                new ObjectParameter("SecondColorName", typeof(string));

            // Coordinates are passed as strings with no parsing or range check here. Whatever text
            // the caller supplies, for example "-97.74", is sent unchanged.
            var towedFromLatParameter = towedFromLat != null ?
                new ObjectParameter("TowedFromLat", towedFromLat) :
                new ObjectParameter("TowedFromLat", typeof(string));

            var towedFromLongParameter = towedFromLong != null ?
                new ObjectParameter("TowedFromLong", towedFromLong) :
                new ObjectParameter("TowedFromLong", typeof(string));

            // Date and time values follow the nullable pattern with System.DateTime as the
            // fallback type. A missing arrival, departure, accept or created time therefore
            // reaches the function as a typed NULL. It is never replaced by DateTime.MinValue.
            var dispatchArrivalDateTimeParameter = dispatchArrivalDateTime.HasValue ?
                new ObjectParameter("DispatchArrivalDateTime", dispatchArrivalDateTime) :
                new ObjectParameter("DispatchArrivalDateTime", typeof(System.DateTime));

            var dispatchDepartDateTimeParameter = dispatchDepartDateTime.HasValue ?
                new ObjectParameter("DispatchDepartDateTime", dispatchDepartDateTime) :
                new ObjectParameter("DispatchDepartDateTime", typeof(System.DateTime));

            var acceptDateParameter = acceptDate.HasValue ?
                new ObjectParameter("AcceptDate", acceptDate) :
                new ObjectParameter("AcceptDate", typeof(System.DateTime));

            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));

            // DeleteFlag is a nullable int, not a bool. When it is null the function receives
            // NULL, and any default for that case is left to the database side.
            var deleteFlagParameter = deleteFlag.HasValue ?
                new ObjectParameter("DeleteFlag", deleteFlag) :
                new ObjectParameter("DeleteFlag", typeof(int));

            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));

            var licenseStateNameParameter = licenseStateName != null ?
                new ObjectParameter("LicenseStateName", licenseStateName) :
                new ObjectParameter("LicenseStateName", typeof(string));

            var stateLicNumParameter = stateLicNum != null ?
                new ObjectParameter("StateLicNum", stateLicNum) :
                new ObjectParameter("StateLicNum", typeof(string));

            var vSFNumParameter = vSFNum != null ?
                new ObjectParameter("VSFNum", vSFNum) :
                new ObjectParameter("VSFNum", typeof(string));

            var initiatedByParameter = initiatedBy != null ?
                new ObjectParameter("InitiatedBy", initiatedBy) :
                new ObjectParameter("InitiatedBy", typeof(string));

            var agencyNameParameter = agencyName != null ?
                new ObjectParameter("AgencyName", agencyName) :
                new ObjectParameter("AgencyName", typeof(string));

            var towedToLatParameter = towedToLat != null ?
                new ObjectParameter("TowedToLat", towedToLat) :
                new ObjectParameter("TowedToLat", typeof(string));

            var towedToLongParameter = towedToLong != null ?
                new ObjectParameter("TowedToLong", towedToLong) :
                new ObjectParameter("TowedToLong", typeof(string));

            var requesterNameParameter = requesterName != null ?
                new ObjectParameter("RequesterName", requesterName) :
                new ObjectParameter("RequesterName", typeof(string));

            var requesterEmailParameter = requesterEmail != null ?
                new ObjectParameter("RequesterEmail", requesterEmail) :
                new ObjectParameter("RequesterEmail", typeof(string));

            var requesterPhParameter = requesterPh != null ?
                new ObjectParameter("RequesterPh", requesterPh) :
                new ObjectParameter("RequesterPh", typeof(string));

            var zoneNameParameter = zoneName != null ?
                new ObjectParameter("ZoneName", zoneName) :
                new ObjectParameter("ZoneName", typeof(string));

            // ExternalId is the last input value built here. Everything after it in the call comes
            // from the caller's own ObjectParameter objects.
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));

            // The argument list passes the locally built parameters and then the three
            // caller-supplied output objects. An exception from the database or from parameter
            // checks propagates out of ExecuteFunction, because nothing here catches it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDispatchTow", towCompanyRecordIdParameter, dispatchStatusIdParameter, towCompanyNameParameter, towReasonNameParameter, towLocationTypeNameParameter, wreckerTypeNameParameter, towedFromLocationParameter, towedToNameParameter, impoundLotNameParameter, towedToOtherLocParameter, userNameParameter, userFirstNameParameter, userLastNameParameter, unitNumParameter, eventNumParameter, crashNumParameter, caseNumParameter, officerNameParameter, officerBadgeParameter, licensePlateParameter, vINParameter, makeNameParameter, modelNameParameter, unknownMakeParameter, unknownModelParameter, topColorNameParameter, secondColorNameParameter, towedFromLatParameter, towedFromLongParameter, dispatchArrivalDateTimeParameter, dispatchDepartDateTimeParameter, acceptDateParameter, createdDateParameter, deleteFlagParameter, yearParameter, licenseStateNameParameter, stateLicNumParameter, vSFNumParameter, initiatedByParameter, agencyNameParameter, towedToLatParameter, towedToLongParameter, requesterNameParameter, requesterEmailParameter, requesterPhParameter, zoneNameParameter, externalIdParameter, dispatchRecordId, towingId, towGUID);
        }

        /// <summary>
        /// Runs a query function for one user and returns its rows as
        /// SelectRequestNotification_Result objects. ObjectResult is read lazily from an open data
        /// reader and can be enumerated only once. Callers that need the rows twice should copy
        /// them, for example with ToList, and should dispose the result when done.
        /// </summary>
        public virtual ObjectResult<SelectRequestNotification_Result> SelectRequestNotification(Nullable<int> userId)
        {
            // A null userId is sent as a typed NULL rather than skipped. What that returns depends
            // on the function's own handling of NULL.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // The generic ExecuteFunction overload materializes rows into the result type instead
            // of returning a row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SelectRequestNotification_Result>("SelectRequestNotification", userIdParameter);
        }

        /// <summary>
        /// Updates the notification state for one request detail and user, and returns the
        /// ExecuteFunction row count. Both arguments are nullable. A null is not rejected here; it
        /// is forwarded as NULL.
        /// </summary>
        public virtual int UpdateRequestNotification(Nullable<int> requestDetaiId, Nullable<int> userId)
        {
            // The parameter name "RequestDetaiId" is the string the function import is called
            // with, and it must stay exactly as written for the call to line up.
            var requestDetaiIdParameter = requestDetaiId.HasValue ?
                new ObjectParameter("RequestDetaiId", requestDetaiId) :
                new ObjectParameter("RequestDetaiId", typeof(int));

            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // Both parameters are plain inputs and there is no output object, so the returned int
            // is the only result the caller gets back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateRequestNotification", requestDetaiIdParameter, userIdParameter);
        }
    }
}
