/*
 * Gives the application its Entity Framework data access: entity sets for tow, storage, auction,
 * damage, user and wrecker tables, plus typed wrappers that call stored-procedure function
 * imports. The class is a partial DbContext whose model comes from the mapping metadata named by
 * its connection string. Every wrapper follows the same path: it turns each C# argument into an
 * ObjectParameter, sending an untyped null when the argument is null, then calls
 * ObjectContext.ExecuteFunction. Query wrappers come in pairs, one using the default merge
 * behaviour and one taking a MergeOption. Save wrappers return an affected-row count.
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
        /// Reads the connection string named DC_AIMSEntities from the application configuration;
        /// with the "name=" form, Entity Framework throws if no entry of that name exists rather
        /// than creating a database by convention.
        /// </summary>
        public DC_AIMSEntities()
            : base("name=DC_AIMSEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it builds the model from code. The throw keeps
            // the context from quietly inferring a model from the classes when the configured
            // connection string does not point to mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet must match an entity set in the mapping metadata; adding or renaming one here
        /// without the matching metadata makes model validation fail at first use.
        /// </summary>
        public DbSet<SearchTows> SearchTows { get; set; }
        public DbSet<TowDetail> TowDetails { get; set; }
        public DbSet<Make> Make { get; set; }
        public DbSet<Color> Color { get; set; }
        public DbSet<StorageLot> StorageLots { get; set; }
        public DbSet<StorageSection> StorageSections { get; set; }
        public DbSet<SectionRow> SectionRows { get; set; }
        public DbSet<RowSpace> RowSpaces { get; set; }
        /// <summary>
        /// The entity type Users is exposed as Users1, while the property named Users below holds
        /// the separate type User, so queries must pick the set by type, not by property name.
        /// </summary>
        public DbSet<Users> Users1 { get; set; }
        public DbSet<ReleaseTows> ReleaseTows { get; set; }
        public DbSet<CurrentStorageLocation> CurrentStorageLocations { get; set; }
        public DbSet<TowLocation> TowLocations { get; set; }
        public DbSet<AuctionDates> AuctionDates { get; set; }
        public DbSet<AuctionSchedule> AuctionSchedules { get; set; }
        public DbSet<DamageTypes> DamageTypes { get; set; }
        public DbSet<Parts> Parts { get; set; }
        public DbSet<DamageDetails> DamageDetails { get; set; }
        public DbSet<Model> Models { get; set; }
        public DbSet<TowingReasons> TowingReasons { get; set; }
        public DbSet<SpecialEvent> SpecialEvents { get; set; }
        public DbSet<CHECKVIN> CHECKVINs { get; set; }
        public DbSet<TowUnits> TowUnits { get; set; }
        public DbSet<CraneTypes> CraneTypes { get; set; }
        public DbSet<TowStates> TowStates { get; set; }
        public DbSet<CraneOperater> CraneOperaters { get; set; }
        public DbSet<Photo_Gallery> Photo_Gallery { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Wrecker> Wreckers { get; set; }
        public DbSet<TowModuleDataLog> TowModuleDataLogs { get; set; }
        public DbSet<ChargeTypes> ChargeTypes { get; set; }
        public DbSet<WreckerRotations> WreckerRotations { get; set; }
    
        /// <summary>
        /// Runs the FI_IncomingTows function import with no parameters and materializes each row as
        /// SearchTows. This overload uses ExecuteFunction's default AppendOnly merge, so rows whose
        /// keys are already tracked keep their in-memory values. The ObjectResult can be enumerated
        /// only once.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_IncomingTows()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows");
        }
    
        /// <summary>
        /// Same call as the overload above, but the caller's MergeOption decides how returned rows
        /// meet tracked entities. For example, OverwriteChanges replaces tracked values with
        /// database values, and NoTracking leaves the results detached.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_IncomingTows(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows", mergeOption);
        }
    
        /// <summary>
        /// Builds eleven filter parameters and runs FI_SearchTow, returning SearchTows rows. All
        /// arguments are strings except storage_Status_Id. Dates go through as text, so the
        /// procedure alone decides how to parse them. Any argument may be null.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_SearchTow(string tAG, string vIN, string tCN, string towStartDate, string towEndDate, string locationId, string locType, Nullable<int> storage_Status_Id, string event_Id, string crash_Id, string case_Id)
        {
            // A null argument becomes a parameter that carries only its type, so the database
            // receives NULL. An empty string is still sent as a value, so "" and null reach the
            // procedure as different inputs.
            var tAGParameter = tAG != null ?
                new ObjectParameter("TAG", tAG) :
                new ObjectParameter("TAG", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var towStartDateParameter = towStartDate != null ?
                new ObjectParameter("TowStartDate", towStartDate) :
                new ObjectParameter("TowStartDate", typeof(string));
    
            var towEndDateParameter = towEndDate != null ?
                new ObjectParameter("TowEndDate", towEndDate) :
                new ObjectParameter("TowEndDate", typeof(string));
    
            var locationIdParameter = locationId != null ?
                new ObjectParameter("LocationId", locationId) :
                new ObjectParameter("LocationId", typeof(string));
    
            var locTypeParameter = locType != null ?
                new ObjectParameter("LocType", locType) :
                new ObjectParameter("LocType", typeof(string));
    
            // Nullable int filter: HasValue decides between sending the number and sending a typed
            // NULL. For example, a null storage_Status_Id becomes Storage_Status_Id = NULL, while
            // 0 is sent as the value 0.
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // Parameter names such as "TAG" and "Crash_Id" must match the function import's
            // parameter names in the mapping. A misspelled name makes ExecuteFunction fail rather
            // than skip the filter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// Same eleven filters as the overload above, with the caller's MergeOption added. The
        /// parameter-building steps are repeated, so a change to one overload's parameter names
        /// must be made in both.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_SearchTow(string tAG, string vIN, string tCN, string towStartDate, string towEndDate, string locationId, string locType, Nullable<int> storage_Status_Id, string event_Id, string crash_Id, string case_Id, MergeOption mergeOption)
        {
            var tAGParameter = tAG != null ?
                new ObjectParameter("TAG", tAG) :
                new ObjectParameter("TAG", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var towStartDateParameter = towStartDate != null ?
                new ObjectParameter("TowStartDate", towStartDate) :
                new ObjectParameter("TowStartDate", typeof(string));
    
            var towEndDateParameter = towEndDate != null ?
                new ObjectParameter("TowEndDate", towEndDate) :
                new ObjectParameter("TowEndDate", typeof(string));
    
            var locationIdParameter = locationId != null ?
                new ObjectParameter("LocationId", locationId) :
                new ObjectParameter("LocationId", typeof(string));
    
            var locTypeParameter = locType != null ?
                new ObjectParameter("LocType", locType) :
                new ObjectParameter("LocType", typeof(string));
    
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // The MergeOption comes before the parameter list in this ExecuteFunction call, which
            // selects the merge-aware overload; the parameters that follow are unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", mergeOption, tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// Fetches TowDetail rows for one towing_Id through FI_VehicleDetail. A null id is sent as
        /// a typed NULL rather than rejected, so what comes back then depends on the procedure.
        /// </summary>
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", towing_IdParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_VehicleDetail; it passes the same single Towing_Id parameter.
        /// </summary>
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id, MergeOption mergeOption)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", mergeOption, towing_IdParameter);
        }

        /// <summary>
        /// Lists SectionRow rows from FI_LotRow for a storage id and section id. All three
        /// arguments are nullable ints sent as-is or as typed NULLs.
        /// </summary>
        public virtual ObjectResult<SectionRow> FI_LotRow(Nullable<int> storage_Id, Nullable<int> section_Id, Nullable<int> select_all)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var section_IdParameter = section_Id.HasValue ?
                new ObjectParameter("Section_Id", section_Id) :
                new ObjectParameter("Section_Id", typeof(int));
    
            // Select_all is passed as an int with no checking here; whatever values it accepts are
            // defined only by the procedure.
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SectionRow>("FI_LotRow", storage_IdParameter, section_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_LotRow with the same three parameters in the same order.
        /// </summary>
        public virtual ObjectResult<SectionRow> FI_LotRow(Nullable<int> storage_Id, Nullable<int> section_Id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var section_IdParameter = section_Id.HasValue ?
                new ObjectParameter("Section_Id", section_Id) :
                new ObjectParameter("Section_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SectionRow>("FI_LotRow", mergeOption, storage_IdParameter, section_IdParameter, select_allParameter);
        }

        /// <summary>
        /// Returns StorageSection rows from FI_LotSection for a storage lot and a towing id,
        /// together with the same int Select_all switch used by the row and space lookups.
        /// </summary>
        public virtual ObjectResult<StorageSection> FI_LotSection(Nullable<int> storage_lot, Nullable<int> towing_id, Nullable<int> select_all)
        {
            var storage_lotParameter = storage_lot.HasValue ?
                new ObjectParameter("Storage_lot", storage_lot) :
                new ObjectParameter("Storage_lot", typeof(int));
    
            var towing_idParameter = towing_id.HasValue ?
                new ObjectParameter("Towing_id", towing_id) :
                new ObjectParameter("Towing_id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageSection>("FI_LotSection", storage_lotParameter, towing_idParameter, select_allParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_LotSection. The parameter names Storage_lot and Towing_id use
        /// this lower-case spelling here, unlike Storage_Id in the sibling methods, and must stay
        /// as the mapping declares them.
        /// </summary>
        public virtual ObjectResult<StorageSection> FI_LotSection(Nullable<int> storage_lot, Nullable<int> towing_id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_lotParameter = storage_lot.HasValue ?
                new ObjectParameter("Storage_lot", storage_lot) :
                new ObjectParameter("Storage_lot", typeof(int));
    
            var towing_idParameter = towing_id.HasValue ?
                new ObjectParameter("Towing_id", towing_id) :
                new ObjectParameter("Towing_id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageSection>("FI_LotSection", mergeOption, storage_lotParameter, towing_idParameter, select_allParameter);
        }

        /// <summary>
        /// Returns RowSpace rows from FI_LotSpace for a storage id and row id. Together with
        /// FI_LotSection and FI_LotRow it forms a lot, section, row, space lookup chain, with each
        /// level taking the id chosen at the level above.
        /// </summary>
        public virtual ObjectResult<RowSpace> FI_LotSpace(Nullable<int> storage_Id, Nullable<int> row_Id, Nullable<int> select_all)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var row_IdParameter = row_Id.HasValue ?
                new ObjectParameter("Row_Id", row_Id) :
                new ObjectParameter("Row_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RowSpace>("FI_LotSpace", storage_IdParameter, row_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_LotSpace with identical parameter handling.
        /// </summary>
        public virtual ObjectResult<RowSpace> FI_LotSpace(Nullable<int> storage_Id, Nullable<int> row_Id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var row_IdParameter = row_Id.HasValue ?
                new ObjectParameter("Row_Id", row_Id) :
                new ObjectParameter("Row_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RowSpace>("FI_LotSpace", mergeOption, storage_IdParameter, row_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// Runs FI_StorageLots with no inputs and materializes each row as StorageLot.
        /// </summary>
        public virtual ObjectResult<StorageLot> FI_StorageLots()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots");
        }
    
        /// <summary>
        /// MergeOption variant of FI_StorageLots.
        /// </summary>
        public virtual ObjectResult<StorageLot> FI_StorageLots(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots", mergeOption);
        }
    
        /// <summary>
        /// Sends user, password and pin_Id to FI_ValidateUsers and returns matching Users rows. The
        /// password string is passed unchanged, and any check is done by the procedure. An empty
        /// result set means no row matched, and the call itself does not throw for that.
        /// </summary>
        public virtual ObjectResult<Users> FI_ValidateUsers(string user, string password, Nullable<int> pin_Id)
        {
            var userParameter = user != null ?
                new ObjectParameter("User", user) :
                new ObjectParameter("User", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            // A missing pin is sent as a typed NULL, so callers can supply only user and password
            // and leave the procedure to ignore the pin.
            var pin_IdParameter = pin_Id.HasValue ?
                new ObjectParameter("Pin_Id", pin_Id) :
                new ObjectParameter("Pin_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Users>("FI_ValidateUsers", userParameter, passwordParameter, pin_IdParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_ValidateUsers. Because the Users set is exposed as Users1,
        /// returned rows tracked under AppendOnly or OverwriteChanges join that set's tracked
        /// entities.
        /// </summary>
        public virtual ObjectResult<Users> FI_ValidateUsers(string user, string password, Nullable<int> pin_Id, MergeOption mergeOption)
        {
            var userParameter = user != null ?
                new ObjectParameter("User", user) :
                new ObjectParameter("User", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var pin_IdParameter = pin_Id.HasValue ?
                new ObjectParameter("Pin_Id", pin_Id) :
                new ObjectParameter("Pin_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Users>("FI_ValidateUsers", mergeOption, userParameter, passwordParameter, pin_IdParameter);
        }

        /// <summary>
        /// Runs FI_ReleasedVehicles with no inputs and materializes each row as ReleaseTows.
        /// </summary>
        public virtual ObjectResult<ReleaseTows> FI_ReleasedVehicles()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ReleaseTows>("FI_ReleasedVehicles");
        }
    
        /// <summary>
        /// MergeOption variant of FI_ReleasedVehicles.
        /// </summary>
        public virtual ObjectResult<ReleaseTows> FI_ReleasedVehicles(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ReleaseTows>("FI_ReleasedVehicles", mergeOption);
        }

        /// <summary>
        /// Returns the CurrentStorageLocation rows from FI_CurrentTowLoc for one towing id.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_CurrentTowLoc(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_CurrentTowLoc", towingIdParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_CurrentTowLoc.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_CurrentTowLoc(Nullable<int> towingId, MergeOption mergeOption)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_CurrentTowLoc", mergeOption, towingIdParameter);
        }
    
        /// <summary>
        /// Sends a towing id and a space id to FI_SaveSpace and reads its result as
        /// CurrentStorageLocation, the same shape FI_CurrentTowLoc returns. The procedure runs when
        /// ExecuteFunction is called, so its writes happen even if the result is never enumerated.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_SaveSpace(Nullable<int> towingId, Nullable<int> spaceId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var spaceIdParameter = spaceId.HasValue ?
                new ObjectParameter("SpaceId", spaceId) :
                new ObjectParameter("SpaceId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_SaveSpace", towingIdParameter, spaceIdParameter);
        }
    
        /// <summary>
        /// MergeOption variant of FI_SaveSpace. With the default AppendOnly merge, a location
        /// already tracked from an earlier FI_CurrentTowLoc call keeps its old values, so
        /// OverwriteChanges is needed to see the saved state on a tracked entity.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_SaveSpace(Nullable<int> towingId, Nullable<int> spaceId, MergeOption mergeOption)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var spaceIdParameter = spaceId.HasValue ?
                new ObjectParameter("SpaceId", spaceId) :
                new ObjectParameter("SpaceId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_SaveSpace", mergeOption, towingIdParameter, spaceIdParameter);
        }

        /// <summary>
        /// Sends towing id, drive mode, release date as text and user id to the
        /// Mob_SP_Save_ImpoundRelease function import, which has no result type. The date string is
        /// not parsed here.
        /// </summary>
        public virtual int Mob_SP_Save_ImpoundRelease(Nullable<int> towingId, Nullable<int> driveMode, string releasedDate, Nullable<int> userId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var driveModeParameter = driveMode.HasValue ?
                new ObjectParameter("DriveMode", driveMode) :
                new ObjectParameter("DriveMode", typeof(int));
    
            var releasedDateParameter = releasedDate != null ?
                new ObjectParameter("ReleasedDate", releasedDate) :
                new ObjectParameter("ReleasedDate", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // The untyped ExecuteFunction returns the affected-row count reported by the database;
            // a procedure that suppresses counts can report -1 even when it succeeded.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_ImpoundRelease", towingIdParameter, driveModeParameter, releasedDateParameter, userIdParameter);
        }
    
        /// <summary>
        /// Takes the same four arguments as Mob_SP_Save_ImpoundRelease, built the same way, but
        /// calls the FI_SaveImpRelease function import instead, so which method a caller picks
        /// decides which procedure runs.
        /// </summary>
        public virtual int FI_SaveImpRelease(Nullable<int> towingId, Nullable<int> driveMode, string releasedDate, Nullable<int> userId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var driveModeParameter = driveMode.HasValue ?
                new ObjectParameter("DriveMode", driveMode) :
                new ObjectParameter("DriveMode", typeof(int));
    
            var releasedDateParameter = releasedDate != null ?
                new ObjectParameter("ReleasedDate", releasedDate) :
                new ObjectParameter("ReleasedDate", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // Returns the affected-row count, with the same -1 caveat as the method above; a
            // failure inside the procedure surfaces as an exception from ExecuteFunction, not as a
            // special return value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveImpRelease", towingIdParameter, driveModeParameter, releasedDateParameter, userIdParameter);
        }
    }
}
