/*
 * Exposes stored-procedure function imports of the entity model as typed methods on this
 * DbContext. Every method takes the same path: each argument becomes a named ObjectParameter, then
 * the context is cast to IObjectContextAdapter and ObjectContext.ExecuteFunction runs the import
 * by its name with those parameters. Methods declared with a result class return an ObjectResult
 * of mapped rows. The rest return the int that the non-generic ExecuteFunction reports, which is a
 * count of affected rows, not data. The methods share no state beyond the underlying ObjectContext
 * and need no particular call order.
 */
namespace RalbeRen
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Common;


    
    public partial class DC_AIMSEntities : DbContext
    {
        
        /// <summary>
        /// Sends sixteen values to the MobSaveReleaseFee import in a single call. Each argument is
        /// wrapped separately, so any mix of present and null values is allowed. For example, rate
        /// 12.50 with amount null sends Rate as a decimal 12.50 and Amount as a typed decimal NULL.
        /// Quantity is a string here while the money fields are decimals. The Type given for each
        /// null case must stay in line with the import's declared parameter type, or the call fails
        /// when the parameters are bound.
        /// </summary>
        public virtual int MobSaveReleaseFee(Nullable<int> actual_Id, Nullable<int> towing_Id, Nullable<int> charge_Id, Nullable<int> created_By, Nullable<decimal> total, string waive_Reason, Nullable<decimal> waive_Amount, Nullable<decimal> exact_Amount, Nullable<decimal> admin_Fees, Nullable<decimal> rate, Nullable<decimal> amount, Nullable<decimal> tax, string quantity, string description, Nullable<bool> is_Deleted, string other_WaiveReason)
        {
            // When the nullable has a value, the ObjectParameter takes its type from that value.
            // When it is null, the constructor that takes a Type creates a parameter of that type
            // with no value. Either way the import receives a parameter called Actual_Id, so a
            // missing id reaches the procedure as a typed NULL and is never dropped from the call.
            var actual_IdParameter = actual_Id.HasValue ?
                new ObjectParameter("Actual_Id", actual_Id) :
                new ObjectParameter("Actual_Id", typeof(int));

            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            var charge_IdParameter = charge_Id.HasValue ?
                new ObjectParameter("Charge_Id", charge_Id) :
                new ObjectParameter("Charge_Id", typeof(int));

            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));

            var totalParameter = total.HasValue ?
                new ObjectParameter("Total", total) :
                new ObjectParameter("Total", typeof(decimal));

            // String arguments are tested against null only. An empty string is passed through as
            // an empty string and is not turned into NULL, so the procedure can tell the two cases
            // apart.
            var waive_ReasonParameter = waive_Reason != null ?
                new ObjectParameter("Waive_Reason", waive_Reason) :
                new ObjectParameter("Waive_Reason", typeof(string));

            var waive_AmountParameter = waive_Amount.HasValue ?
                new ObjectParameter("Waive_Amount", waive_Amount) :
                new ObjectParameter("Waive_Amount", typeof(decimal));

            var exact_AmountParameter = exact_Amount.HasValue ?
                new ObjectParameter("Exact_Amount", exact_Amount) :
                new ObjectParameter("Exact_Amount", typeof(decimal));

            var admin_FeesParameter = admin_Fees.HasValue ?
                new ObjectParameter("Admin_Fees", admin_Fees) :
                new ObjectParameter("Admin_Fees", typeof(decimal));

            var rateParameter = rate.HasValue ?
                new ObjectParameter("Rate", rate) :
                new ObjectParameter("Rate", typeof(decimal));

            var amountParameter = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(decimal));

            var taxParameter = tax.HasValue ?
                new ObjectParameter("Tax", tax) :
                new ObjectParameter("Tax", typeof(decimal));

            var quantityParameter = quantity != null ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(string));

            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            // A null flag becomes a typed bool NULL, not false. Whatever the import does with a
            // missing value decides the result, not this wrapper.
            var is_DeletedParameter = is_Deleted.HasValue ?
                new ObjectParameter("Is_Deleted", is_Deleted) :
                new ObjectParameter("Is_Deleted", typeof(bool));

            var other_WaiveReasonParameter = other_WaiveReason != null ?
                new ObjectParameter("Other_WaiveReason", other_WaiveReason) :
                new ObjectParameter("Other_WaiveReason", typeof(string));

            // The function name and every parameter name are plain strings checked only at run
            // time. Renaming the import, or any parameter in the model, without changing these
            // literals makes this call throw instead of failing to compile. The returned int is
            // the rows-affected count from the non-generic overload.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobSaveReleaseFee", actual_IdParameter, towing_IdParameter, charge_IdParameter, created_ByParameter, totalParameter, waive_ReasonParameter, waive_AmountParameter, exact_AmountParameter, admin_FeesParameter, rateParameter, amountParameter, taxParameter, quantityParameter, descriptionParameter, is_DeletedParameter, other_WaiveReasonParameter);
        }
    
        /// <summary>
        /// outputId is passed through untouched instead of being built here. The caller must create
        /// it with the name and type the import declares, then read its Value after this method
        /// returns. The return value is still just the affected-row count.
        /// </summary>
        public virtual int MobReleaseFeeDelete(Nullable<int> actualId, ObjectParameter outputId)
        {
            // A null actualId is sent as a typed int NULL, so the procedure runs even without an
            // id. Only the procedure's own logic decides what a NULL id deletes or reports.
            var actualIdParameter = actualId.HasValue ?
                new ObjectParameter("ActualId", actualId) :
                new ObjectParameter("ActualId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobReleaseFeeDelete", actualIdParameter, outputId);
        }
    
        /// <summary>
        /// The ObjectResult reads rows from the executed command as it is enumerated, and it can be
        /// enumerated only once. A caller that needs the rows twice must first copy them, for
        /// example with ToList.
        /// </summary>
        public virtual ObjectResult<GetPaymentDetail_Result> GetPaymentDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPaymentDetail_Result>("GetPaymentDetail", towingIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so the import runs with an empty parameter list and its rows come
        /// back mapped to Select_Payment_Charge_Types_Result.
        /// </summary>
        public virtual ObjectResult<Select_Payment_Charge_Types_Result> Select_Payment_Charge_Types()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Payment_Charge_Types_Result>("Select_Payment_Charge_Types");
        }
    
        /// <summary>
        /// Both filters are independent. Passing type as null sends a typed string NULL, while
        /// passing an empty string sends an empty string. These can select different rows depending
        /// on the procedure.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Name_Result> Mob_Select_Name(Nullable<int> towing_Id, string type)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Name_Result>("Mob_Select_Name", towing_IdParameter, typeParameter);
        }
    
        public virtual ObjectResult<GetRejectionReason_Result> GetRejectionReason()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetRejectionReason_Result>("GetRejectionReason");
        }
    
        /// <summary>
        /// A null image array is sent as a typed byte[] NULL. A non-null array is handed to the
        /// parameter as the same array object, so it should not be changed by the caller until the
        /// call returns.
        /// </summary>
        public virtual int Save_TCNBarCode(Nullable<int> towing_Id, byte[] image_Content)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            var image_ContentParameter = image_Content != null ?
                new ObjectParameter("Image_Content", image_Content) :
                new ObjectParameter("Image_Content", typeof(byte[]));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Save_TCNBarCode", towing_IdParameter, image_ContentParameter);
        }
    
        /// <summary>
        /// One optional wrecker id selects the rows. Rows are mapped to GetCurrentLocation_Result
        /// and must be enumerated before another command needs the same connection.
        /// </summary>
        public virtual ObjectResult<GetCurrentLocation_Result> GetCurrentLocation(Nullable<int> wreckerId)
        {
            var wreckerIdParameter = wreckerId.HasValue ?
                new ObjectParameter("WreckerId", wreckerId) :
                new ObjectParameter("WreckerId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCurrentLocation_Result>("GetCurrentLocation", wreckerIdParameter);
        }
    
        /// <summary>
        /// Despite its name, this overload returns only the affected-row count. The typed rows for
        /// a towing id come from DriverRoute below, which runs a different import.
        /// </summary>
        public virtual int GetDriverRoute(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetDriverRoute", towingIdParameter);
        }
    
        /// <summary>
        /// Latitude and longitude are passed as doubles with no range check here. A value such as
        /// 95.0 reaches the procedure unchanged, and so does a swapped pair. Each of the six values
        /// may be null independently and becomes a NULL of its own type.
        /// </summary>
        public virtual int UpdateDriverLocation(Nullable<int> driverId, Nullable<int> towingId, Nullable<double> latitude, Nullable<double> longitude, Nullable<System.DateTime> onLocationDate, Nullable<bool> currentStatus)
        {
            var driverIdParameter = driverId.HasValue ?
                new ObjectParameter("DriverId", driverId) :
                new ObjectParameter("DriverId", typeof(int));

            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            var latitudeParameter = latitude.HasValue ?
                new ObjectParameter("Latitude", latitude) :
                new ObjectParameter("Latitude", typeof(double));

            var longitudeParameter = longitude.HasValue ?
                new ObjectParameter("Longitude", longitude) :
                new ObjectParameter("Longitude", typeof(double));

            // The DateTime is passed as given. Its Kind is not converted here, so local and UTC
            // values reach the procedure alike.
            var onLocationDateParameter = onLocationDate.HasValue ?
                new ObjectParameter("OnLocationDate", onLocationDate) :
                new ObjectParameter("OnLocationDate", typeof(System.DateTime));

            var currentStatusParameter = currentStatus.HasValue ?
                new ObjectParameter("CurrentStatus", currentStatus) :
                new ObjectParameter("CurrentStatus", typeof(bool));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateDriverLocation", driverIdParameter, towingIdParameter, latitudeParameter, longitudeParameter, onLocationDateParameter, currentStatusParameter);
        }
    
        /// <summary>
        /// Returns mapped rows for the towing id, unlike GetDriverRoute, which returns only a count
        /// for the same argument.
        /// </summary>
        public virtual ObjectResult<DriverRoute_Result> DriverRoute(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DriverRoute_Result>("DriverRoute", towingIdParameter);
        }
    
        /// <summary>
        /// Parameterless read whose rows map to GetDispatchSummary_Result. Like every ObjectResult
        /// here, it can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummary_Result> GetDispatchSummary()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummary_Result>("GetDispatchSummary");
        }
    
        /// <summary>
        /// Returns the affected-row count only. Rows for this summary are read through
        /// GetTowingSummary1, which maps them to a result class.
        /// </summary>
        public virtual int GetTowingSummary()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetTowingSummary");
        }
    
        /// <summary>
        /// Count-only overload, like GetTowingSummary. The typed form is GetReleasedSummary1.
        /// </summary>
        public virtual int GetReleasedSummary()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetReleasedSummary");
        }
    
        /// <summary>
        /// Count-only overload. Mapped rows come from GetAuctionFeesSummary1.
        /// </summary>
        public virtual int GetAuctionFeesSummary()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAuctionFeesSummary");
        }
    
        /// <summary>
        /// dMVIDOut arrives as a plain nullable int and is wrapped in a local ObjectParameter. The
        /// caller has no parameter object of its own to read afterwards and gets back only the
        /// affected-row count. In contrast, MobReleaseFeeDelete and LotAuctionTransfer take the
        /// ObjectParameter directly from the caller.
        /// </summary>
        public virtual int SaveDMV(string description, Nullable<int> towingId, Nullable<int> dMVIDOut)
        {
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            var dMVIDOutParameter = dMVIDOut.HasValue ?
                new ObjectParameter("DMVIDOut", dMVIDOut) :
                new ObjectParameter("DMVIDOut", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDMV", descriptionParameter, towingIdParameter, dMVIDOutParameter);
        }
    
        /// <summary>
        /// Parameterless typed counterpart of GetAuctionFeesSummary, mapping each row to
        /// GetAuctionFeesSummary1_Result.
        /// </summary>
        public virtual ObjectResult<GetAuctionFeesSummary1_Result> GetAuctionFeesSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionFeesSummary1_Result>("GetAuctionFeesSummary1");
        }
    
        /// <summary>
        /// Typed counterpart of GetDispatchSummary under a separate import name and result class.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummary1_Result> GetDispatchSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummary1_Result>("GetDispatchSummary1");
        }
    
        /// <summary>
        /// Typed counterpart of GetReleasedSummary, mapping rows to GetReleasedSummary1_Result.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummary1_Result> GetReleasedSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummary1_Result>("GetReleasedSummary1");
        }
    
        /// <summary>
        /// Typed counterpart of GetTowingSummary, mapping rows to GetTowingSummary1_Result.
        /// </summary>
        public virtual ObjectResult<GetTowingSummary1_Result> GetTowingSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTowingSummary1_Result>("GetTowingSummary1");
        }
    
        /// <summary>
        /// Three optional ids, each sent as a value or a typed int NULL. For example, towingId 5
        /// with vehicleTypeId and storageId null sends one value and two NULLs.
        /// </summary>
        public virtual ObjectResult<GetFreeSpace_Result> GetFreeSpace(Nullable<int> towingId, Nullable<int> vehicleTypeId, Nullable<int> storageId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            // This parameter name starts in lower case, unlike its neighbours. The literal has to
            // match the import's parameter name as written, so keep its casing when editing.
            var vehicleTypeIdParameter = vehicleTypeId.HasValue ?
                new ObjectParameter("vehicleTypeId", vehicleTypeId) :
                new ObjectParameter("vehicleTypeId", typeof(int));

            var storageIdParameter = storageId.HasValue ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFreeSpace_Result>("GetFreeSpace", towingIdParameter, vehicleTypeIdParameter, storageIdParameter);
        }
    
        public virtual ObjectResult<LoadVehicleType_Result> LoadVehicleType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<LoadVehicleType_Result>("LoadVehicleType");
        }
    
        /// <summary>
        /// Plate and VIN are sent independently, and either may be null. The wrapper does not trim
        /// or normalise them, so leading spaces or letter case reach the procedure as typed.
        /// </summary>
        public virtual ObjectResult<GetTowedCitizen_Result> GetTowedCitizen(string vehPlateNum, string vehVinNum)
        {
            var vehPlateNumParameter = vehPlateNum != null ?
                new ObjectParameter("vehPlateNum", vehPlateNum) :
                new ObjectParameter("vehPlateNum", typeof(string));

            var vehVinNumParameter = vehVinNum != null ?
                new ObjectParameter("vehVinNum", vehVinNum) :
                new ObjectParameter("vehVinNum", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTowedCitizen_Result>("GetTowedCitizen", vehPlateNumParameter, vehVinNumParameter);
        }
    
        public virtual ObjectResult<SelectTowingRates_Result> SelectTowingRates(Nullable<int> towingId)
        {
            // The parameter is named towingId in lower camel case here, while the other imports
            // use TowingId. Each literal must match its own import's declaration.
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("towingId", towingId) :
                new ObjectParameter("towingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SelectTowingRates_Result>("SelectTowingRates", towingIdParameter);
        }
    
        /// <summary>
        /// Both strings are optional and passed unchanged. Rows come back as GetScanData_Result.
        /// </summary>
        public virtual ObjectResult<GetScanData_Result> GetScanData(string tCN, string scanType)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));

            var scanTypeParameter = scanType != null ?
                new ObjectParameter("ScanType", scanType) :
                new ObjectParameter("ScanType", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetScanData_Result>("GetScanData", tCNParameter, scanTypeParameter);
        }
    
        /// <summary>
        /// A null storage lot is sent as a typed int NULL, and the rows are mapped to
        /// AuctionSection_Result.
        /// </summary>
        public virtual ObjectResult<AuctionSection_Result> AuctionSection(Nullable<int> storage_lot)
        {
            var storage_lotParameter = storage_lot.HasValue ?
                new ObjectParameter("Storage_lot", storage_lot) :
                new ObjectParameter("Storage_lot", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionSection_Result>("AuctionSection", storage_lotParameter);
        }
    
        /// <summary>
        /// Four inputs are built here, but resultStatus is supplied by the caller as an
        /// ObjectParameter. After the call the caller reads resultStatus.Value to learn the
        /// outcome, separately from the returned affected-row count.
        /// </summary>
        public virtual int LotAuctionTransfer(string transferType, Nullable<int> towingId, Nullable<int> spaceId, Nullable<int> sectionId, ObjectParameter resultStatus)
        {
            var transferTypeParameter = transferType != null ?
                new ObjectParameter("TransferType", transferType) :
                new ObjectParameter("TransferType", typeof(string));

            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            var spaceIdParameter = spaceId.HasValue ?
                new ObjectParameter("SpaceId", spaceId) :
                new ObjectParameter("SpaceId", typeof(int));

            var sectionIdParameter = sectionId.HasValue ?
                new ObjectParameter("SectionId", sectionId) :
                new ObjectParameter("SectionId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("LotAuctionTransfer", transferTypeParameter, towingIdParameter, spaceIdParameter, sectionIdParameter, resultStatus);
        }
    
        /// <summary>
        /// The username is passed as given, with no trimming or case change. Matching rows come
        /// back as Mob_ValidateUser_Result.
        /// </summary>
        public virtual ObjectResult<Mob_ValidateUser_Result> Mob_ValidateUser(string username)
        {
            var usernameParameter = username != null ?
                new ObjectParameter("Username", username) :
                new ObjectParameter("Username", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_ValidateUser_Result>("Mob_ValidateUser", usernameParameter);
        }
    
        /// <summary>
        /// The new password string goes to the import exactly as the caller passes it, and no
        /// transformation happens in this method. A null userId becomes a typed int NULL.
        /// </summary>
        public virtual int ResetPassword(string resetPassword, Nullable<int> userId)
        {
            var resetPasswordParameter = resetPassword != null ?
                new ObjectParameter("ResetPassword", resetPassword) :
                new ObjectParameter("ResetPassword", typeof(string));

            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetPassword", resetPasswordParameter, userIdParameter);
        }
    
        /// <summary>
        /// Selects template rows by a code string. A null code is sent as a typed string NULL
        /// rather than being omitted.
        /// </summary>
        public virtual ObjectResult<GetMailTemplates_Result> GetMailTemplates(string code)
        {
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMailTemplates_Result>("GetMailTemplates", codeParameter);
        }
    
        /// <summary>
        /// All three strings are optional at this layer and are sent unchanged. The procedure's
        /// returned rows, mapped to ChangeNewPassword_Result, are the only result the caller
        /// receives.
        /// </summary>
        public virtual ObjectResult<ChangeNewPassword_Result> ChangeNewPassword(string emailId, string token, string newpassword)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));

            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));

            var newpasswordParameter = newpassword != null ?
                new ObjectParameter("Newpassword", newpassword) :
                new ObjectParameter("Newpassword", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ChangeNewPassword_Result>("ChangeNewPassword", emailIdParameter, tokenParameter, newpasswordParameter);
        }
    
        /// <summary>
        /// Sends first name, last name and email as three separate optional strings. Rows come back
        /// as GetUsername_Result.
        /// </summary>
        public virtual ObjectResult<GetUsername_Result> GetUsername(string firstName, string lastName, string email)
        {
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));

            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));

            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUsername_Result>("GetUsername", firstNameParameter, lastNameParameter, emailParameter);
        }
    
        /// <summary>
        /// Page number and page size are sent as given, with no check here that either is positive.
        /// The report date and storage id are strings, not a DateTime and an int, so their format
        /// is whatever the caller supplies. The method returns only the affected-row count, not
        /// report rows.
        /// </summary>
        public virtual int SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT(Nullable<int> pAGE_NUMBER, Nullable<int> pAGE_SIZE, string aUCTIONREPORTDATE, string storageId)
        {
            var pAGE_NUMBERParameter = pAGE_NUMBER.HasValue ?
                new ObjectParameter("PAGE_NUMBER", pAGE_NUMBER) :
                new ObjectParameter("PAGE_NUMBER", typeof(int));

            var pAGE_SIZEParameter = pAGE_SIZE.HasValue ?
                new ObjectParameter("PAGE_SIZE", pAGE_SIZE) :
                new ObjectParameter("PAGE_SIZE", typeof(int));

            var aUCTIONREPORTDATEParameter = aUCTIONREPORTDATE != null ?
                new ObjectParameter("AUCTIONREPORTDATE", aUCTIONREPORTDATE) :
                new ObjectParameter("AUCTIONREPORTDATE", typeof(string));

            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT", pAGE_NUMBERParameter, pAGE_SIZEParameter, aUCTIONREPORTDATEParameter, storageIdParameter);
        }
    
        /// <summary>
        /// Reads rows for one towing id, mapped to GetLienDetails_Result. A null id is sent as a
        /// typed int NULL.
        /// </summary>
        public virtual ObjectResult<GetLienDetails_Result> GetLienDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetLienDetails_Result>("GetLienDetails", towingIdParameter);
        }
    
        /// <summary>
        /// Same shape as GetLienDetails, but it runs the GetOwnerDetails import and maps rows to
        /// GetOwnerDetails_Result.
        /// </summary>
        public virtual ObjectResult<GetOwnerDetails_Result> GetOwnerDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnerDetails_Result>("GetOwnerDetails", towingIdParameter);
        }
    }

}
