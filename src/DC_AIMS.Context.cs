/*
 * Exposes database stored procedures as methods on the Entity Framework context, one method per
 * procedure. Each method turns its arguments into ObjectParameter objects and runs the procedure
 * by name through the underlying ObjectContext.ExecuteFunction. Methods that return
 * ObjectResult<T> yield rows mapped onto a result type. Methods that return int give back
 * ExecuteFunction's count and may carry values back through caller-supplied output parameters.
 * Because the class is partial, every method runs on the same context instance, and so on the same
 * connection, as the rest of DC_AIMSEntities.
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
        /// Reads auction rows for one schedule and storage location as
        /// Select_Auction_Details_DC_New_Result objects. The returned ObjectResult streams from the
        /// database reader, so it can be enumerated only once. Copy it into a list if the rows are
        /// needed more than once.
        /// </summary>
        public virtual ObjectResult<Select_Auction_Details_DC_New_Result> Select_Auction_Details_DC_New(Nullable<int> schedule_Id, string storageId)
        {
            // Each argument follows the same pattern. A value becomes a parameter carrying that
            // value. A null becomes a parameter built from the type alone, which sends a database
            // NULL. The type is still given because a bare null cannot tell the provider what kind
            // of parameter to build. For example, schedule_Id = 7 sends 7, and schedule_Id = null
            // sends a NULL int.
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            // Only a null storageId takes the typed-NULL branch. An empty string is passed through
            // as a value.
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));

            // DbContext exposes its ObjectContext only through the explicit IObjectContextAdapter
            // interface, hence the cast. The name string must match the function import in the
            // model exactly, or the call fails at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Auction_Details_DC_New_Result>("Select_Auction_Details_DC_New", schedule_IdParameter, storageIdParameter);
        }
    
        /// <summary>
        /// Saves an advertisement date for a schedule and returns ExecuteFunction's count.
        /// errorLine and errorMessage are not wrapped here. The caller creates them with the names
        /// and types the function import declares. They are passed through unchanged, and their
        /// Value is read after the call returns.
        /// </summary>
        public virtual int SaveAuctionAdvDate(Nullable<int> scheduleId, string advDate, string storageId, string towing_id, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var scheduleIdParameter = scheduleId.HasValue ?
                new ObjectParameter("ScheduleId", scheduleId) :
                new ObjectParameter("ScheduleId", typeof(int));
    
            // The date goes through as a string, so the database side must accept whatever text
            // format the caller sends.
            var advDateParameter = advDate != null ?
                new ObjectParameter("AdvDate", advDate) :
                new ObjectParameter("AdvDate", typeof(string));
    
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));
    
            var towing_idParameter = towing_id != null ?
                new ObjectParameter("towing_id", towing_id) :
                new ObjectParameter("towing_id", typeof(string));

            // The four input parameters come first, then the two caller-owned output parameters,
            // in the same order as the method signature.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAuctionAdvDate", scheduleIdParameter, advDateParameter, storageIdParameter, towing_idParameter, errorLine, errorMessage);
        }

        /// <summary>
        /// Looks up a bidder by six identity fields, any of which may be null. Each null is sent as
        /// a NULL string. How NULL fields affect the match is decided inside the procedure, not
        /// here.
        /// </summary>
        public virtual ObjectResult<Check_Bidder_Exists_Result> Check_Bidder_Exists(string driver_License, string dLState, string passport_Num, string country, string otherId, string agency)
        {
            var driver_LicenseParameter = driver_License != null ?
                new ObjectParameter("Driver_License", driver_License) :
                new ObjectParameter("Driver_License", typeof(string));
    
            var dLStateParameter = dLState != null ?
                new ObjectParameter("DLState", dLState) :
                new ObjectParameter("DLState", typeof(string));
    
            var passport_NumParameter = passport_Num != null ?
                new ObjectParameter("Passport_Num", passport_Num) :
                new ObjectParameter("Passport_Num", typeof(string));
    
            var countryParameter = country != null ?
                new ObjectParameter("Country", country) :
                new ObjectParameter("Country", typeof(string));
    
            var otherIdParameter = otherId != null ?
                new ObjectParameter("OtherId", otherId) :
                new ObjectParameter("OtherId", typeof(string));
    
            var agencyParameter = agency != null ?
                new ObjectParameter("Agency", agency) :
                new ObjectParameter("Agency", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Check_Bidder_Exists_Result>("Check_Bidder_Exists", driver_LicenseParameter, dLStateParameter, passport_NumParameter, countryParameter, otherIdParameter, agencyParameter);
        }

        /// <summary>
        /// Saves one bidder against a schedule and towing record using sixteen wrapped inputs plus
        /// two caller-owned output parameters. Every input may be null independently. The int and
        /// decimal inputs use Nullable types so that an absent value still goes as a typed NULL.
        /// </summary>
        public virtual int SaveAuctionBidder(Nullable<int> schedule_Id, Nullable<int> towing_Id, string first_Name, string last_Name, string middle_Name, string city, string state, string zip, string driver_License, string phone_Number, string address, string address1, string emailAddress, Nullable<int> created_By, Nullable<decimal> bid_Amount, string bidder_Id, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var first_NameParameter = first_Name != null ?
                new ObjectParameter("First_Name", first_Name) :
                new ObjectParameter("First_Name", typeof(string));
    
            var last_NameParameter = last_Name != null ?
                new ObjectParameter("Last_Name", last_Name) :
                new ObjectParameter("Last_Name", typeof(string));
    
            var middle_NameParameter = middle_Name != null ?
                new ObjectParameter("Middle_Name", middle_Name) :
                new ObjectParameter("Middle_Name", typeof(string));
    
            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));
    
            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));
    
            var zipParameter = zip != null ?
                new ObjectParameter("Zip", zip) :
                new ObjectParameter("Zip", typeof(string));
    
            var driver_LicenseParameter = driver_License != null ?
                new ObjectParameter("Driver_License", driver_License) :
                new ObjectParameter("Driver_License", typeof(string));
    
            var phone_NumberParameter = phone_Number != null ?
                new ObjectParameter("Phone_Number", phone_Number) :
                new ObjectParameter("Phone_Number", typeof(string));
    
            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));
    
            var address1Parameter = address1 != null ?
                new ObjectParameter("Address1", address1) :
                new ObjectParameter("Address1", typeof(string));
    
            var emailAddressParameter = emailAddress != null ?
                new ObjectParameter("EmailAddress", emailAddress) :
                new ObjectParameter("EmailAddress", typeof(string));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            // A null bid_Amount is sent as a NULL decimal, not as zero. For example, passing null
            // here differs from passing 0m.
            var bid_AmountParameter = bid_Amount.HasValue ?
                new ObjectParameter("Bid_Amount", bid_Amount) :
                new ObjectParameter("Bid_Amount", typeof(decimal));
    
            // bidder_Id is a string here. Revert_Auction's Bidder_Id, by contrast, is a
            // Nullable<int>.
            var bidder_IdParameter = bidder_Id != null ?
                new ObjectParameter("Bidder_Id", bidder_Id) :
                new ObjectParameter("Bidder_Id", typeof(string));

            // All eighteen parameters go in one call. errorLine and errorMessage hold the
            // procedure's output values once this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAuctionBidder", schedule_IdParameter, towing_IdParameter, first_NameParameter, last_NameParameter, middle_NameParameter, cityParameter, stateParameter, zipParameter, driver_LicenseParameter, phone_NumberParameter, addressParameter, address1Parameter, emailAddressParameter, created_ByParameter, bid_AmountParameter, bidder_IdParameter, errorLine, errorMessage);
        }

        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets only the function name. It returns a
        /// single-pass ObjectResult of Select_RevertReason_List_Result rows.
        /// </summary>
        public virtual ObjectResult<Select_RevertReason_List_Result> Select_RevertReason_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_RevertReason_List_Result>("Select_RevertReason_List");
        }

        /// <summary>
        /// Returns GetRevertAuctionDates_Result rows for one auction date. The date is passed as
        /// text, and a null sends a NULL string.
        /// </summary>
        public virtual ObjectResult<GetRevertAuctionDates_Result> GetRevertAuctionDates(string auctionDate)
        {
            var auctionDateParameter = auctionDate != null ?
                new ObjectParameter("AuctionDate", auctionDate) :
                new ObjectParameter("AuctionDate", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetRevertAuctionDates_Result>("GetRevertAuctionDates", auctionDateParameter);
        }

        /// <summary>
        /// Runs SPCloseAuctionNew for one auction id and returns ExecuteFunction's count. The
        /// output parameters here are named error_Line and error_Message, unlike the errorLine and
        /// errorMessage used by the save methods. They still pass straight through and are read
        /// after the call.
        /// </summary>
        public virtual int SPCloseAuctionNew(Nullable<int> auction_Id, ObjectParameter error_Line, ObjectParameter error_Message)
        {
            var auction_IdParameter = auction_Id.HasValue ?
                new ObjectParameter("Auction_Id", auction_Id) :
                new ObjectParameter("Auction_Id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SPCloseAuctionNew", auction_IdParameter, error_Line, error_Message);
        }

        /// <summary>
        /// Reschedules a towing record from a schedule, with a reason and creator, and returns
        /// ExecuteFunction's count. aId is a caller-owned ObjectParameter whose Value is available
        /// after the call.
        /// </summary>
        public virtual int Reschedule_Auction(Nullable<int> towing_Id, Nullable<int> schedule_Id, Nullable<int> reason_Id, Nullable<int> created_By, ObjectParameter aId)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var reason_IdParameter = reason_Id.HasValue ?
                new ObjectParameter("Reason_Id", reason_Id) :
                new ObjectParameter("Reason_Id", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));

            // aId is the last argument, after the four wrapped inputs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Reschedule_Auction", towing_IdParameter, schedule_IdParameter, reason_IdParameter, created_ByParameter, aId);
        }

        /// <summary>
        /// Reverts an auction using seven optional inputs, including a free-text reason and a
        /// target schedule in nextSchedule_Id. aId is a caller-owned output parameter, read after
        /// the call.
        /// </summary>
        public virtual int Revert_Auction(Nullable<int> towing_Id, Nullable<int> schedule_Id, Nullable<int> reason_Id, Nullable<int> created_By, string reason, Nullable<int> bidder_Id, Nullable<int> nextSchedule_Id, ObjectParameter aId)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var reason_IdParameter = reason_Id.HasValue ?
                new ObjectParameter("Reason_Id", reason_Id) :
                new ObjectParameter("Reason_Id", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            // The free-text reason is sent alongside reason_Id. Either may be null, and each null
            // becomes its own typed NULL.
            var reasonParameter = reason != null ?
                new ObjectParameter("Reason", reason) :
                new ObjectParameter("Reason", typeof(string));
    
            var bidder_IdParameter = bidder_Id.HasValue ?
                new ObjectParameter("Bidder_Id", bidder_Id) :
                new ObjectParameter("Bidder_Id", typeof(int));
    
            var nextSchedule_IdParameter = nextSchedule_Id.HasValue ?
                new ObjectParameter("NextSchedule_Id", nextSchedule_Id) :
                new ObjectParameter("NextSchedule_Id", typeof(int));

            // The result is ExecuteFunction's count. aId carries the procedure's output value once
            // this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Revert_Auction", towing_IdParameter, schedule_IdParameter, reason_IdParameter, created_ByParameter, reasonParameter, bidder_IdParameter, nextSchedule_IdParameter, aId);
        }

        /// <summary>
        /// Moves a vehicle from schedule_Id to nextSchedule_Id and returns ExecuteFunction's count.
        /// Unlike the other methods, towing_Id is a string here, so its null case sends a NULL
        /// string rather than a NULL int. errorLine and errorMessage are caller-owned outputs.
        /// </summary>
        public virtual int Move_Vehicle(string towing_Id, Nullable<int> schedule_Id, Nullable<int> created_By, Nullable<int> nextSchedule_Id, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var towing_IdParameter = towing_Id != null ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(string));
    
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var nextSchedule_IdParameter = nextSchedule_Id.HasValue ?
                new ObjectParameter("NextSchedule_Id", nextSchedule_Id) :
                new ObjectParameter("NextSchedule_Id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Move_Vehicle", towing_IdParameter, schedule_IdParameter, created_ByParameter, nextSchedule_IdParameter, errorLine, errorMessage);
        }

        /// <summary>
        /// Saves a complaint record. complaintId is an input that may be null, and complaintIdOut
        /// is a separate caller-owned parameter. The procedure's outgoing id is read from
        /// complaintIdOut.Value after the call, not from the int return value.
        /// </summary>
        public virtual int SaveComplaint(Nullable<int> complaintId, Nullable<int> complaintTypeId, string name, string email, string phone, string date, string description, ObjectParameter complaintIdOut)
        {
            var complaintIdParameter = complaintId.HasValue ?
                new ObjectParameter("ComplaintId", complaintId) :
                new ObjectParameter("ComplaintId", typeof(int));
    
            var complaintTypeIdParameter = complaintTypeId.HasValue ?
                new ObjectParameter("ComplaintTypeId", complaintTypeId) :
                new ObjectParameter("ComplaintTypeId", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var phoneParameter = phone != null ?
                new ObjectParameter("Phone", phone) :
                new ObjectParameter("Phone", typeof(string));
    
            // The date goes as a string, so its format is whatever the caller supplies.
            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveComplaint", complaintIdParameter, complaintTypeIdParameter, nameParameter, emailParameter, phoneParameter, dateParameter, descriptionParameter, complaintIdOut);
        }

        /// <summary>
        /// Takes the same two inputs as Select_Auction_Details_DC_New but runs a different
        /// procedure and maps rows onto MobSelectAuctionDetails_Result. The two methods are not
        /// interchangeable.
        /// </summary>
        public virtual ObjectResult<MobSelectAuctionDetails_Result> MobSelectAuctionDetails(Nullable<int> schedule_Id, string storageId)
        {
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobSelectAuctionDetails_Result>("MobSelectAuctionDetails", schedule_IdParameter, storageIdParameter);
        }

        /// <summary>
        /// Returns Select_Rates1_Result rows for a towing id. The parameter name here is "towingId"
        /// in lower camel case, whereas the vehicle-detail methods use "TowingId". Each name must
        /// match its own function import.
        /// </summary>
        public virtual ObjectResult<Select_Rates1_Result> Select_Rates1(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("towingId", towingId) :
                new ObjectParameter("towingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Rates1_Result>("Select_Rates1", towingIdParameter);
        }

        /// <summary>
        /// Returns MobGetVehicleDetail_Result rows for one towing id. A null id sends a NULL int,
        /// and what the procedure returns then is decided in the database.
        /// </summary>
        public virtual ObjectResult<MobGetVehicleDetail_Result> MobGetVehicleDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobGetVehicleDetail_Result>("MobGetVehicleDetail", towingIdParameter);
        }

        /// <summary>
        /// Same input as MobGetVehicleDetail but a different procedure, with rows mapped onto
        /// GetVehicleDetails_Result.
        /// </summary>
        public virtual ObjectResult<GetVehicleDetails_Result> GetVehicleDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetVehicleDetails_Result>("GetVehicleDetails", towingIdParameter);
        }

        /// <summary>
        /// Returns Select_control_data_Result rows for one user and page. Both ids are optional and
        /// are sent as NULL ints when absent.
        /// </summary>
        public virtual ObjectResult<Select_control_data_Result> Select_control_data(Nullable<int> userId, Nullable<int> page_id)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var page_idParameter = page_id.HasValue ?
                new ObjectParameter("page_id", page_id) :
                new ObjectParameter("page_id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_control_data_Result>("Select_control_data", userIdParameter, page_idParameter);
        }

        /// <summary>
        /// Takes the same inputs as Select_control_data but calls the ByRole procedure and maps
        /// rows onto its own result type.
        /// </summary>
        public virtual ObjectResult<Select_control_data_ByRole_Result> Select_control_data_ByRole(Nullable<int> userId, Nullable<int> page_id)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var page_idParameter = page_id.HasValue ?
                new ObjectParameter("page_id", page_id) :
                new ObjectParameter("page_id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_control_data_ByRole_Result>("Select_control_data_ByRole", userIdParameter, page_idParameter);
        }

        /// <summary>
        /// The argument order is pageId first, then userId, the reverse of the two methods above.
        /// Swapping the arguments at a call site would compile silently, since both are
        /// Nullable&lt;int&gt;.
        /// </summary>
        public virtual ObjectResult<Select_User_Controls_List_Result> Select_User_Controls_List(Nullable<int> pageId, Nullable<int> userId)
        {
            var pageIdParameter = pageId.HasValue ?
                new ObjectParameter("pageId", pageId) :
                new ObjectParameter("pageId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_User_Controls_List_Result>("Select_User_Controls_List", pageIdParameter, userIdParameter);
        }

        /// <summary>
        /// Saves a dispatch status keyed by TCN and returns ExecuteFunction's count. Four inputs
        /// are wrapped here. The remaining seven ObjectParameter arguments are caller-owned and are
        /// passed through untouched. Their Value properties hold the procedure's outputs once the
        /// call returns.
        /// </summary>
        public virtual int SPSaveDispatchStatus(string tCN, Nullable<int> status, string rejectionReason, string externalId, ObjectParameter wrecker, ObjectParameter agencyOut, ObjectParameter tCGuid, ObjectParameter sLGuid, ObjectParameter recordId, ObjectParameter towedFrom, ObjectParameter phone)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(int));
    
            var rejectionReasonParameter = rejectionReason != null ?
                new ObjectParameter("RejectionReason", rejectionReason) :
                new ObjectParameter("RejectionReason", typeof(string));
    
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));

            // The four wrapped inputs come first, then the seven output parameters in signature
            // order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SPSaveDispatchStatus", tCNParameter, statusParameter, rejectionReasonParameter, externalIdParameter, wrecker, agencyOut, tCGuid, sLGuid, recordId, towedFrom, phone);
        }

        /// <summary>
        /// Saves a dispatch status for one record and returns rows as
        /// SaveDispatchStatusByRecord_Result, so the caller must enumerate the ObjectResult to read
        /// them. It can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<SaveDispatchStatusByRecord_Result> SaveDispatchStatusByRecord(string recordId, Nullable<int> statusId, Nullable<System.DateTime> date)
        {
            var recordIdParameter = recordId != null ?
                new ObjectParameter("RecordId", recordId) :
                new ObjectParameter("RecordId", typeof(string));
    
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            // Unlike the date arguments elsewhere, date is a Nullable<DateTime>. A missing value
            // is therefore sent as a typed NULL DateTime, and no text format is involved.
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SaveDispatchStatusByRecord_Result>("SaveDispatchStatusByRecord", recordIdParameter, statusIdParameter, dateParameter);
        }
    }
}
