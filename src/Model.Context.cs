/*
 * Wraps four database functions of the model so callers can invoke them with plain C# values
 * instead of building parameters by hand. Each method turns every value argument into a named
 * ObjectParameter and gives a null argument a typed parameter with no value. It then hands the
 * whole set to the ObjectContext behind this DbContext and returns the integer that call reports.
 * ObjectParameter arguments supplied by the caller are passed through untouched, so any value the
 * function writes back is read from those objects after the call returns. The methods share no
 * state besides the context itself and can be called in any order.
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
        /// Saves one towing record through the WTSaveTowingDetails function. Every scalar argument
        /// is optional, and a null becomes a typed database null rather than an omitted parameter.
        /// The towId and recordId arguments are not wrapped, so the caller creates them with the
        /// names and types the function import declares and reads their Value after the call.
        /// officer_Badge and officerBadge are sent as separate parameters, as are keys_In_Veh
        /// (bool) and keysInVeh (int), so setting one of a pair leaves the other null.
        /// </summary>
        public virtual int WTSaveTowingDetails(Nullable<int> towing_Id, Nullable<int> storageStatusId, string vehicleTypeName, string impoundNum, string externalId, string officer_Name, string unit_Num, string vehicle_VinNum, string license_PlateNum, string licenseStateName, string license_Year, string license_Month, string year_of_Make, string make, string model, string topColorName, string secondColorName, Nullable<bool> is_Stolen, Nullable<bool> keys_In_Veh, string mileage, string userName, string userFirstName, string userLastName, string towed_Street_Name, string other_Storage, string storageLotName, string officer_Badge, string towTypeName, string towReasonName, string towCompanyName, string vehicleDriverFirstName, string vehicleDriverLastName, string styleName, string lat, string @long, string towedLocationTypeName, string officerBadge, string wreckerTypeName, string towedToName, string towedToOtherLoc, string event_Id, string crash_Id, string case_Id, string wreckerInvoice_Id, string unknownMake, string unknownModel, Nullable<int> keysInVeh, string vehicleTowedDateTime, string deliveryArrivalDateTime, string deliveryDepartureDateTime, string acceptDateTime, string vehicleReceivedDateTime, string stateLicNum, string vSFNum, Nullable<bool> extraLaborFee, Nullable<bool> extraDistanceFee, Nullable<bool> isMileageExceeds, Nullable<bool> isNotActualMileage, Nullable<bool> isSalvage, Nullable<bool> isNonRepairable, Nullable<bool> isFloodDamaged, string notificationDateTime, Nullable<bool> noPlate, Nullable<bool> noVin, string towingTruckLicenseNum, string space, string towCity, string towState, string towZip, string wTGUID, ObjectParameter towId, ObjectParameter recordId)
        {
            // For a nullable int, HasValue picks between a parameter carrying the number and one
            // typed int with no value. For example, towing_Id of 42 sends 42, while null sends a
            // database null of int type.
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            // storageStatusId follows the same nullable-int pattern, so a null status is still
            // sent as an int-typed parameter rather than left out of the call.
            var storageStatusIdParameter = storageStatusId.HasValue ?
                new ObjectParameter("StorageStatusId", storageStatusId) :
                new ObjectParameter("StorageStatusId", typeof(int));
    
            // String arguments use a null check instead of HasValue. Only null yields the
            // valueless typed parameter, so an empty or whitespace string is sent exactly as
            // given.
            var vehicleTypeNameParameter = vehicleTypeName != null ?
                new ObjectParameter("VehicleTypeName", vehicleTypeName) :
                new ObjectParameter("VehicleTypeName", typeof(string));
    
            var impoundNumParameter = impoundNum != null ?
                new ObjectParameter("ImpoundNum", impoundNum) :
                new ObjectParameter("ImpoundNum", typeof(string));
    
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));
    
            // The name string passed to ObjectParameter, not the C# argument name, binds to the
            // function's parameter. Renaming the argument is harmless, but changing "Officer_Name"
            // here would change which function parameter receives the value.
            var officer_NameParameter = officer_Name != null ?
                new ObjectParameter("Officer_Name", officer_Name) :
                new ObjectParameter("Officer_Name", typeof(string));
    
            var unit_NumParameter = unit_Num != null ?
                new ObjectParameter("Unit_Num", unit_Num) :
                new ObjectParameter("Unit_Num", typeof(string));
    
            // The VIN, plate, state and the license year and month are all passed as strings with
            // no trimming, parsing or length checks in C#, so any validation has to happen before
            // this method is called.
            var vehicle_VinNumParameter = vehicle_VinNum != null ?
                new ObjectParameter("Vehicle_VinNum", vehicle_VinNum) :
                new ObjectParameter("Vehicle_VinNum", typeof(string));
    
            var license_PlateNumParameter = license_PlateNum != null ?
                new ObjectParameter("License_PlateNum", license_PlateNum) :
                new ObjectParameter("License_PlateNum", typeof(string));
    
            var licenseStateNameParameter = licenseStateName != null ?
                new ObjectParameter("LicenseStateName", licenseStateName) :
                new ObjectParameter("LicenseStateName", typeof(string));
    
            var license_YearParameter = license_Year != null ?
                new ObjectParameter("License_Year", license_Year) :
                new ObjectParameter("License_Year", typeof(string));
    
            var license_MonthParameter = license_Month != null ?
                new ObjectParameter("License_Month", license_Month) :
                new ObjectParameter("License_Month", typeof(string));
    
            var year_of_MakeParameter = year_of_Make != null ?
                new ObjectParameter("Year_of_Make", year_of_Make) :
                new ObjectParameter("Year_of_Make", typeof(string));
    
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            var topColorNameParameter = topColorName != null ?
                new ObjectParameter("TopColorName", topColorName) :
                new ObjectParameter("TopColorName", typeof(string));
    
            var secondColorNameParameter = secondColorName != null ?
                new ObjectParameter("SecondColorName", secondColorName) :
                new ObjectParameter("SecondColorName", typeof(string));
    
            // Nullable bool flags follow the int pattern but use typeof(bool). For example,
            // is_Stolen of false sends false, which differs from null sending a database null, so
            // a caller meaning "unknown" passes null rather than false.
            var is_StolenParameter = is_Stolen.HasValue ?
                new ObjectParameter("Is_Stolen", is_Stolen) :
                new ObjectParameter("Is_Stolen", typeof(bool));
    
            // keys_In_Veh here is a bool, while keysInVeh further down is an int sent under a
            // different parameter name. The two are independent, and neither is derived from the
            // other in this method.
            var keys_In_VehParameter = keys_In_Veh.HasValue ?
                new ObjectParameter("Keys_In_Veh", keys_In_Veh) :
                new ObjectParameter("Keys_In_Veh", typeof(bool));
    
            var mileageParameter = mileage != null ?
                new ObjectParameter("Mileage", mileage) :
                new ObjectParameter("Mileage", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var userFirstNameParameter = userFirstName != null ?
                new ObjectParameter("UserFirstName", userFirstName) :
                new ObjectParameter("UserFirstName", typeof(string));
    
            var userLastNameParameter = userLastName != null ?
                new ObjectParameter("UserLastName", userLastName) :
                new ObjectParameter("UserLastName", typeof(string));
    
            // Location text such as the street name, other storage and storage lot name is
            // forwarded as free text, and no lookup by name happens in C#.
            var towed_Street_NameParameter = towed_Street_Name != null ?
                new ObjectParameter("Towed_Street_Name", towed_Street_Name) :
                new ObjectParameter("Towed_Street_Name", typeof(string));
    
            var other_StorageParameter = other_Storage != null ?
                new ObjectParameter("Other_Storage", other_Storage) :
                new ObjectParameter("Other_Storage", typeof(string));
    
            var storageLotNameParameter = storageLotName != null ?
                new ObjectParameter("StorageLotName", storageLotName) :
                new ObjectParameter("StorageLotName", typeof(string));
    
            // officer_Badge binds to "Officer_Badge", and officerBadge below binds to
            // "OfficerBadge". They differ only by the underscore, so passing a badge to just one
            // of them sends a typed null for the other.
            var officer_BadgeParameter = officer_Badge != null ?
                new ObjectParameter("Officer_Badge", officer_Badge) :
                new ObjectParameter("Officer_Badge", typeof(string));
    
            var towTypeNameParameter = towTypeName != null ?
                new ObjectParameter("TowTypeName", towTypeName) :
                new ObjectParameter("TowTypeName", typeof(string));
    
            var towReasonNameParameter = towReasonName != null ?
                new ObjectParameter("TowReasonName", towReasonName) :
                new ObjectParameter("TowReasonName", typeof(string));
    
            var towCompanyNameParameter = towCompanyName != null ?
                new ObjectParameter("TowCompanyName", towCompanyName) :
                new ObjectParameter("TowCompanyName", typeof(string));
    
            var vehicleDriverFirstNameParameter = vehicleDriverFirstName != null ?
                new ObjectParameter("VehicleDriverFirstName", vehicleDriverFirstName) :
                new ObjectParameter("VehicleDriverFirstName", typeof(string));
    
            var vehicleDriverLastNameParameter = vehicleDriverLastName != null ?
                new ObjectParameter("VehicleDriverLastName", vehicleDriverLastName) :
                new ObjectParameter("VehicleDriverLastName", typeof(string));
    
            var styleNameParameter = styleName != null ?
                new ObjectParameter("StyleName", styleName) :
                new ObjectParameter("StyleName", typeof(string));
    
            // Coordinates arrive as strings and are sent as strings, so the number format,
            // including the decimal separator and precision, is whatever the caller produced.
            var latParameter = lat != null ?
                new ObjectParameter("Lat", lat) :
                new ObjectParameter("Lat", typeof(string));
    
            // The @ prefix lets the C# keyword long serve as an argument name, while the parameter
            // itself is named "Long".
            var longParameter = @long != null ?
                new ObjectParameter("Long", @long) :
                new ObjectParameter("Long", typeof(string));
    
            var towedLocationTypeNameParameter = towedLocationTypeName != null ?
                new ObjectParameter("TowedLocationTypeName", towedLocationTypeName) :
                new ObjectParameter("TowedLocationTypeName", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var wreckerTypeNameParameter = wreckerTypeName != null ?
                new ObjectParameter("WreckerTypeName", wreckerTypeName) :
                new ObjectParameter("WreckerTypeName", typeof(string));
    
            var towedToNameParameter = towedToName != null ?
                new ObjectParameter("TowedToName", towedToName) :
                new ObjectParameter("TowedToName", typeof(string));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            // The event, crash, case and wrecker invoice identifiers are strings, so leading zeros
            // or letters in them pass through unchanged.
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            var wreckerInvoice_IdParameter = wreckerInvoice_Id != null ?
                new ObjectParameter("WreckerInvoice_Id", wreckerInvoice_Id) :
                new ObjectParameter("WreckerInvoice_Id", typeof(string));
    
            var unknownMakeParameter = unknownMake != null ?
                new ObjectParameter("UnknownMake", unknownMake) :
                new ObjectParameter("UnknownMake", typeof(string));
    
            var unknownModelParameter = unknownModel != null ?
                new ObjectParameter("UnknownModel", unknownModel) :
                new ObjectParameter("UnknownModel", typeof(string));
    
            // keysInVeh uses typeof(int) in its null branch to match its Nullable<int> argument.
            // The type in each null branch tells the provider what kind of null to send, so it
            // follows the argument's underlying type.
            var keysInVehParameter = keysInVeh.HasValue ?
                new ObjectParameter("KeysInVeh", keysInVeh) :
                new ObjectParameter("KeysInVeh", typeof(int));
    
            // Every date and time value here is a string, and nothing converts it to DateTime, so
            // the format and time zone are whatever the caller supplies.
            var vehicleTowedDateTimeParameter = vehicleTowedDateTime != null ?
                new ObjectParameter("VehicleTowedDateTime", vehicleTowedDateTime) :
                new ObjectParameter("VehicleTowedDateTime", typeof(string));
    
            var deliveryArrivalDateTimeParameter = deliveryArrivalDateTime != null ?
                new ObjectParameter("DeliveryArrivalDateTime", deliveryArrivalDateTime) :
                new ObjectParameter("DeliveryArrivalDateTime", typeof(string));
    
            var deliveryDepartureDateTimeParameter = deliveryDepartureDateTime != null ?
                new ObjectParameter("DeliveryDepartureDateTime", deliveryDepartureDateTime) :
                new ObjectParameter("DeliveryDepartureDateTime", typeof(string));
    
            var acceptDateTimeParameter = acceptDateTime != null ?
                new ObjectParameter("AcceptDateTime", acceptDateTime) :
                new ObjectParameter("AcceptDateTime", typeof(string));
    
            var vehicleReceivedDateTimeParameter = vehicleReceivedDateTime != null ?
                new ObjectParameter("VehicleReceivedDateTime", vehicleReceivedDateTime) :
                new ObjectParameter("VehicleReceivedDateTime", typeof(string));
    
            // The state license number and the VSF number are plain strings, sent as given or as a
            // typed null.
            var stateLicNumParameter = stateLicNum != null ?
                new ObjectParameter("StateLicNum", stateLicNum) :
                new ObjectParameter("StateLicNum", typeof(string));
    
            var vSFNumParameter = vSFNum != null ?
                new ObjectParameter("VSFNum", vSFNum) :
                new ObjectParameter("VSFNum", typeof(string));
    
            // The fee and condition flags (extra labor, extra distance, mileage exceeded, not
            // actual mileage, salvage, non-repairable, flood damaged) each follow the
            // nullable-bool pattern on their own, and no combination of them is checked in C#.
            var extraLaborFeeParameter = extraLaborFee.HasValue ?
                new ObjectParameter("ExtraLaborFee", extraLaborFee) :
                new ObjectParameter("ExtraLaborFee", typeof(bool));
    
            var extraDistanceFeeParameter = extraDistanceFee.HasValue ?
                new ObjectParameter("ExtraDistanceFee", extraDistanceFee) :
                new ObjectParameter("ExtraDistanceFee", typeof(bool));
    
            var isMileageExceedsParameter = isMileageExceeds.HasValue ?
                new ObjectParameter("IsMileageExceeds", isMileageExceeds) :
                new ObjectParameter("IsMileageExceeds", typeof(bool));
    
            var isNotActualMileageParameter = isNotActualMileage.HasValue ?
                new ObjectParameter("IsNotActualMileage", isNotActualMileage) :
                new ObjectParameter("IsNotActualMileage", typeof(bool));
    
            var isSalvageParameter = isSalvage.HasValue ?
                new ObjectParameter("IsSalvage", isSalvage) :
                new ObjectParameter("IsSalvage", typeof(bool));
    
            var isNonRepairableParameter = isNonRepairable.HasValue ?
                new ObjectParameter("IsNonRepairable", isNonRepairable) :
                new ObjectParameter("IsNonRepairable", typeof(bool));
    
            var isFloodDamagedParameter = isFloodDamaged.HasValue ?
                new ObjectParameter("IsFloodDamaged", isFloodDamaged) :
                new ObjectParameter("IsFloodDamaged", typeof(bool));
    
            // The notification time is a string like the other timestamps, even though it sits
            // among the bool flags.
            var notificationDateTimeParameter = notificationDateTime != null ?
                new ObjectParameter("NotificationDateTime", notificationDateTime) :
                new ObjectParameter("NotificationDateTime", typeof(string));
    
            // NoPlate and NoVin are sent alongside the plate and VIN strings with no cross-check,
            // so a call can carry a plate number together with NoPlate set to true.
            var noPlateParameter = noPlate.HasValue ?
                new ObjectParameter("NoPlate", noPlate) :
                new ObjectParameter("NoPlate", typeof(bool));
    
            var noVinParameter = noVin.HasValue ?
                new ObjectParameter("NoVin", noVin) :
                new ObjectParameter("NoVin", typeof(bool));
    
            var towingTruckLicenseNumParameter = towingTruckLicenseNum != null ?
                new ObjectParameter("TowingTruckLicenseNum", towingTruckLicenseNum) :
                new ObjectParameter("TowingTruckLicenseNum", typeof(string));
    
            // The space and the tow city, state and zip are free-text strings with the usual
            // null-to-typed-null handling.
            var spaceParameter = space != null ?
                new ObjectParameter("Space", space) :
                new ObjectParameter("Space", typeof(string));
    
            var towCityParameter = towCity != null ?
                new ObjectParameter("TowCity", towCity) :
                new ObjectParameter("TowCity", typeof(string));
    
            var towStateParameter = towState != null ?
                new ObjectParameter("TowState", towState) :
                new ObjectParameter("TowState", typeof(string));
    
            var towZipParameter = towZip != null ?
                new ObjectParameter("TowZip", towZip) :
                new ObjectParameter("TowZip", typeof(string));
    
            // wTGUID is a plain string, not a Guid, so its format is not checked before it is
            // sent.
            var wTGUIDParameter = wTGUID != null ?
                new ObjectParameter("WTGUID", wTGUID) :
                new ObjectParameter("WTGUID", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach the underlying ObjectContext. ExecuteFunction runs the "WTSaveTowingDetails"
            // import with the built parameters plus the caller's towId and recordId, and returns
            // the affected-row count. Output values are available in towId.Value and
            // recordId.Value once this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("WTSaveTowingDetails", towing_IdParameter, storageStatusIdParameter, vehicleTypeNameParameter, impoundNumParameter, externalIdParameter, officer_NameParameter, unit_NumParameter, vehicle_VinNumParameter, license_PlateNumParameter, licenseStateNameParameter, license_YearParameter, license_MonthParameter, year_of_MakeParameter, makeParameter, modelParameter, topColorNameParameter, secondColorNameParameter, is_StolenParameter, keys_In_VehParameter, mileageParameter, userNameParameter, userFirstNameParameter, userLastNameParameter, towed_Street_NameParameter, other_StorageParameter, storageLotNameParameter, officer_BadgeParameter, towTypeNameParameter, towReasonNameParameter, towCompanyNameParameter, vehicleDriverFirstNameParameter, vehicleDriverLastNameParameter, styleNameParameter, latParameter, longParameter, towedLocationTypeNameParameter, officerBadgeParameter, wreckerTypeNameParameter, towedToNameParameter, towedToOtherLocParameter, event_IdParameter, crash_IdParameter, case_IdParameter, wreckerInvoice_IdParameter, unknownMakeParameter, unknownModelParameter, keysInVehParameter, vehicleTowedDateTimeParameter, deliveryArrivalDateTimeParameter, deliveryDepartureDateTimeParameter, acceptDateTimeParameter, vehicleReceivedDateTimeParameter, stateLicNumParameter, vSFNumParameter, extraLaborFeeParameter, extraDistanceFeeParameter, isMileageExceedsParameter, isNotActualMileageParameter, isSalvageParameter, isNonRepairableParameter, isFloodDamagedParameter, notificationDateTimeParameter, noPlateParameter, noVinParameter, towingTruckLicenseNumParameter, spaceParameter, towCityParameter, towStateParameter, towZipParameter, wTGUIDParameter, towId, recordId);
        }

        /// <summary>
        /// Stores one agency communication through SaveAgencyCommunications. Its eleven string
        /// arguments become named parameters, and aId is forwarded as is. The caller therefore
        /// creates aId with the name and type the function import declares and reads any returned
        /// value from aId.Value afterward.
        /// </summary>
        public virtual int SaveAgencyCommunications(string agencyGuid, string communicationType, string communicationDate, string communicationTime, string receivedBy, string comment, string actiontaken, string communicationStatus, string createdBy, string subject, string screen, ObjectParameter aId)
        {
            // agencyGuid is a string rather than a Guid, so its text goes through unchanged, and a
            // null becomes a typed string null.
            var agencyGuidParameter = agencyGuid != null ?
                new ObjectParameter("AgencyGuid", agencyGuid) :
                new ObjectParameter("AgencyGuid", typeof(string));
    
            var communicationTypeParameter = communicationType != null ?
                new ObjectParameter("CommunicationType", communicationType) :
                new ObjectParameter("CommunicationType", typeof(string));
    
            // The communication date and time arrive as two separate strings and stay separate,
            // since nothing here combines or parses them.
            var communicationDateParameter = communicationDate != null ?
                new ObjectParameter("CommunicationDate", communicationDate) :
                new ObjectParameter("CommunicationDate", typeof(string));
    
            var communicationTimeParameter = communicationTime != null ?
                new ObjectParameter("CommunicationTime", communicationTime) :
                new ObjectParameter("CommunicationTime", typeof(string));
    
            var receivedByParameter = receivedBy != null ?
                new ObjectParameter("ReceivedBy", receivedBy) :
                new ObjectParameter("ReceivedBy", typeof(string));
    
            var commentParameter = comment != null ?
                new ObjectParameter("Comment", comment) :
                new ObjectParameter("Comment", typeof(string));
    
            // Free-text fields such as the comment and the action taken have no length limit
            // enforced in C#, and each is sent as given or as a typed null.
            var actiontakenParameter = actiontaken != null ?
                new ObjectParameter("Actiontaken", actiontaken) :
                new ObjectParameter("Actiontaken", typeof(string));
    
            var communicationStatusParameter = communicationStatus != null ?
                new ObjectParameter("CommunicationStatus", communicationStatus) :
                new ObjectParameter("CommunicationStatus", typeof(string));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            var subjectParameter = subject != null ?
                new ObjectParameter("Subject", subject) :
                new ObjectParameter("Subject", typeof(string));
    
            // screen is the last value parameter, and aId is appended after it in the call below
            // without being wrapped.
            var screenParameter = screen != null ?
                new ObjectParameter("Screen", screen) :
                new ObjectParameter("Screen", typeof(string));
    
            // The same explicit cast reaches the ObjectContext. The method returns the
            // affected-row count from ExecuteFunction rather than an id, and any value the
            // function hands back arrives through aId.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAgencyCommunications", agencyGuidParameter, communicationTypeParameter, communicationDateParameter, communicationTimeParameter, receivedByParameter, commentParameter, actiontakenParameter, communicationStatusParameter, createdByParameter, subjectParameter, screenParameter, aId);
        }

        /// <summary>
        /// Runs UpdateNotesNotification with two optional ints and no output parameter, so the
        /// returned row count is the only result the caller sees. For example, a requestDetaiId of
        /// 7 with a null userId sends 7 and an int-typed null.
        /// </summary>
        public virtual int UpdateNotesNotification(Nullable<int> requestDetaiId, Nullable<int> userId)
        {
            // The argument and the parameter name are both spelled "RequestDetaiId". The parameter
            // string is what binds to the function, so it is kept as written.
            var requestDetaiIdParameter = requestDetaiId.HasValue ?
                new ObjectParameter("RequestDetaiId", requestDetaiId) :
                new ObjectParameter("RequestDetaiId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The two parameters are passed to ExecuteFunction under the function name
            // "UpdateNotesNotification", and its integer result is returned directly.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateNotesNotification", requestDetaiIdParameter, userIdParameter);
        }

        /// <summary>
        /// Runs SP_UpdateETA with an agency GUID and an ETA, both strings. For example, ("abc",
        /// null) sends AgencyGUID "abc" and a string-typed null for ETA, and the method returns the
        /// affected-row count.
        /// </summary>
        public virtual int SP_UpdateETA(string agencyGUID, string eTA)
        {
            // A null agencyGUID still produces a typed string parameter, so the function is called
            // even when no agency is given.
            var agencyGUIDParameter = agencyGUID != null ?
                new ObjectParameter("AgencyGUID", agencyGUID) :
                new ObjectParameter("AgencyGUID", typeof(string));
    
            // The ETA is passed as text with no time parsing, so its format is whatever the caller
            // supplies.
            var eTAParameter = eTA != null ?
                new ObjectParameter("ETA", eTA) :
                new ObjectParameter("ETA", typeof(string));
    
            // Both parameters go to the "SP_UpdateETA" import through the explicitly implemented
            // ObjectContext, and there is no output parameter to read afterward.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_UpdateETA", agencyGUIDParameter, eTAParameter);
        }
    }
}
