/*
 * Gives the entity context typed C# methods that run database function imports through the
 * underlying ObjectContext, mostly lookups (colours, makes, models, towing reasons, storage lots,
 * states and others) and one large dispatch save. Every method follows the same path: each
 * nullable argument is wrapped in a named ObjectParameter, and the function import is run with
 * ExecuteFunction. Lookups return an ObjectResult of rows, while the save returns a count and
 * passes output values back through caller-supplied parameters. The pairs that take a MergeOption
 * differ from their plain twins only in how returned rows are merged with entities the context
 * already tracks.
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
        /// Runs the FI_SaveDispatch import with fifty input values plus four output parameters that
        /// the caller creates and passes in unchanged. Each of aId, towing_Id, newTCN and
        /// assignedWreckerId must be an ObjectParameter whose name matches the import's output
        /// parameter. After this method returns, the caller reads their Value properties to get the
        /// ids and the TCN the database produced.
        /// </summary>
        public virtual int FI_SaveDispatch(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot, Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type, string otherEvent, Nullable<int> unit_No, Nullable<int> craneTypeId, Nullable<int> tow_Rejection_Flag, string rejected_Reason, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> operator_Id, string ticketNumber, Nullable<int> wreckerUnit, string towFromLat, string towFromLng, Nullable<System.DateTime> dispatch_Accept_Date_Time, Nullable<System.DateTime> requestDateTime, string unit, string officerName, string officerBadge, Nullable<int> wreckerypeId, Nullable<int> towToId, string towToOther, string event_Id, string crash_Id, string case_Id, ObjectParameter aId, ObjectParameter towing_Id, ObjectParameter newTCN, ObjectParameter assignedWreckerId)
        {
            // The same pattern repeats for every argument. When there is a value, it is sent as
            // is; for example, dispatch_Id = 42 yields a Dispatch_Id parameter holding 42. When
            // the argument is null, a parameter carrying only the int type is created, so the
            // import still receives a typed, named Dispatch_Id with no value rather than the
            // parameter being left out.
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            // For string arguments, only null takes the type-only branch. An empty string "" is
            // not null, so it is sent as an empty value, and the database sees it differently from
            // a missing name.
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
    
            var license_StateParameter = license_State.HasValue ?
                new ObjectParameter("License_State", license_State) :
                new ObjectParameter("License_State", typeof(int));
    
            var vin_NumParameter = vin_Num != null ?
                new ObjectParameter("Vin_Num", vin_Num) :
                new ObjectParameter("Vin_Num", typeof(string));
    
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
    
            // Date arguments follow the same rule: a null arrival time becomes a parameter typed
            // as DateTime with no value, and any supplied time, including DateTime.MinValue, is
            // sent as given.
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(System.DateTime));
    
            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(System.DateTime));
    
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
    
            // tCN is an input here, while any TCN the database generates comes back through the
            // separate newTCN output parameter. A caller should read newTCN.Value after the call
            // instead of expecting the tCN string to change.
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
    
            var towFromLatParameter = towFromLat != null ?
                new ObjectParameter("TowFromLat", towFromLat) :
                new ObjectParameter("TowFromLat", typeof(string));
    
            var towFromLngParameter = towFromLng != null ?
                new ObjectParameter("TowFromLng", towFromLng) :
                new ObjectParameter("TowFromLng", typeof(string));
    
            var dispatch_Accept_Date_TimeParameter = dispatch_Accept_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Accept_Date_Time", dispatch_Accept_Date_Time) :
                new ObjectParameter("Dispatch_Accept_Date_Time", typeof(System.DateTime));
    
            var requestDateTimeParameter = requestDateTime.HasValue ?
                new ObjectParameter("RequestDateTime", requestDateTime) :
                new ObjectParameter("RequestDateTime", typeof(System.DateTime));
    
            var unitParameter = unit != null ?
                new ObjectParameter("Unit", unit) :
                new ObjectParameter("Unit", typeof(string));
    
            var officerNameParameter = officerName != null ?
                new ObjectParameter("OfficerName", officerName) :
                new ObjectParameter("OfficerName", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            // The name strings, such as WreckerypeId, Operater_Name and the others, must match the
            // function import's parameter names exactly. Renaming the C# argument is harmless, but
            // editing the quoted string breaks the binding at run time.
            var wreckerypeIdParameter = wreckerypeId.HasValue ?
                new ObjectParameter("WreckerypeId", wreckerypeId) :
                new ObjectParameter("WreckerypeId", typeof(int));
    
            var towToIdParameter = towToId.HasValue ?
                new ObjectParameter("TowToId", towToId) :
                new ObjectParameter("TowToId", typeof(int));
    
            var towToOtherParameter = towToOther != null ?
                new ObjectParameter("TowToOther", towToOther) :
                new ObjectParameter("TowToOther", typeof(string));
    
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // The non-generic ExecuteFunction runs the import right away and returns the
            // affected-row count the provider reports, not any row the procedure selects. Once the
            // call returns, the four output ObjectParameters hold their values. If the database
            // raises an error, the exception propagates out of this method and the outputs are not
            // filled.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveDispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_LotParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_TypeParameter, otherEventParameter, unit_NoParameter, craneTypeIdParameter, tow_Rejection_FlagParameter, rejected_ReasonParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, operator_IdParameter, ticketNumberParameter, wreckerUnitParameter, towFromLatParameter, towFromLngParameter, dispatch_Accept_Date_TimeParameter, requestDateTimeParameter, unitParameter, officerNameParameter, officerBadgeParameter, wreckerypeIdParameter, towToIdParameter, towToOtherParameter, event_IdParameter, crash_IdParameter, case_IdParameter, aId, towing_Id, newTCN, assignedWreckerId);
        }
    
        /// <summary>
        /// Returns the damage rows for one towing id as Mob_Select_Damages_Details_Result objects.
        /// A null towingId is sent as a typed parameter with no value, so which rows come back in
        /// that case is decided by the database.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Damages_Details_Result> Mob_Select_Damages_Details(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // The command runs when this method is called, but rows are read as the ObjectResult
            // is enumerated. That result can be enumerated only once, so callers that need it
            // twice should copy it to a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Damages_Details_Result>("Mob_Select_Damages_Details", towingIdParameter);
        }
    
        /// <summary>
        /// Same damage lookup as the mobile variant, but mapped to DamageDetails. It uses the
        /// default AppendOnly merge, so rows whose keys are already tracked keep the context's
        /// current values.
        /// </summary>
        public virtual ObjectResult<DamageDetails> FI_DamageDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageDetails>("FI_DamageDetails", towingIdParameter);
        }
    
        /// <summary>
        /// Takes an explicit MergeOption. For example, OverwriteChanges replaces tracked
        /// DamageDetails values with the fresh database values, and NoTracking returns objects the
        /// context does not track at all.
        /// </summary>
        public virtual ObjectResult<DamageDetails> FI_DamageDetails(Nullable<int> towingId, MergeOption mergeOption)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // The MergeOption goes before the parameters in this ExecuteFunction overload. Only
            // the towing id is a function parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageDetails>("FI_DamageDetails", mergeOption, towingIdParameter);
        }
    
        /// <summary>
        /// A parameterless colour lookup that returns Select_Color_Result rows. With no
        /// ObjectParameters to build, the call is a single ExecuteFunction.
        /// </summary>
        public virtual ObjectResult<Select_Color_Result> Select_Color()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Color_Result>("Select_Color");
        }
    
        /// <summary>
        /// Reads the same kind of colour list as Color objects through the FI_Color import, with
        /// default AppendOnly merging.
        /// </summary>
        public virtual ObjectResult<Color> FI_Color()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Color>("FI_Color");
        }
    
        /// <summary>
        /// Lets the caller choose how Color rows are merged. Using NoTracking keeps a large list
        /// out of the change tracker.
        /// </summary>
        public virtual ObjectResult<Color> FI_Color(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Color>("FI_Color", mergeOption);
        }

        /// <summary>
        /// Returns every make as Load_Make_Result rows. These rows can supply the make ids that
        /// Load_Model and FI_Model take.
        /// </summary>
        public virtual ObjectResult<Load_Make_Result> Load_Make()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Make_Result>("Load_Make");
        }
    
        /// <summary>
        /// Filters models by make. A null make_Id is sent as a typed parameter with no value, so
        /// any handling of "no make" rests with the database routine.
        /// </summary>
        public virtual ObjectResult<Load_Model_Result> Load_Model(Nullable<int> make_Id)
        {
            var make_IdParameter = make_Id.HasValue ?
                new ObjectParameter("Make_Id", make_Id) :
                new ObjectParameter("Make_Id", typeof(int));
    
            // The result is a one-pass ObjectResult of Load_Model_Result rows. It is not cached
            // between calls, so each call queries again.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Model_Result>("Load_Model", make_IdParameter);
        }
    
        /// <summary>
        /// Same make list as Load_Make, but mapped to Make objects. It uses the default AppendOnly
        /// merge.
        /// </summary>
        public virtual ObjectResult<Make> FI_Make()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Make>("FI_Make");
        }
    
        /// <summary>
        /// MergeOption variant of FI_Make. Other than the merge behaviour, it is identical to the
        /// parameterless form.
        /// </summary>
        public virtual ObjectResult<Make> FI_Make(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Make>("FI_Make", mergeOption);
        }
    
        /// <summary>
        /// Models for a make, returned as RalbeRen.Model objects. The name is written with its
        /// namespace, and the make id is handled the same way as in Load_Model.
        /// </summary>
        public virtual ObjectResult<RalbeRen.Model> FI_Model(Nullable<int> make_Id)
        {
            var make_IdParameter = make_Id.HasValue ?
                new ObjectParameter("Make_Id", make_Id) :
                new ObjectParameter("Make_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RalbeRen.Model>("FI_Model", make_IdParameter);
        }
    
        /// <summary>
        /// The Make_Id parameter is built the same way as in the other overload, and the caller's
        /// MergeOption controls tracking of the returned Model rows.
        /// </summary>
        public virtual ObjectResult<RalbeRen.Model> FI_Model(Nullable<int> make_Id, MergeOption mergeOption)
        {
            var make_IdParameter = make_Id.HasValue ?
                new ObjectParameter("Make_Id", make_Id) :
                new ObjectParameter("Make_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RalbeRen.Model>("FI_Model", mergeOption, make_IdParameter);
        }
    
        /// <summary>
        /// Lists towing reasons as Load_TowingReason_Result rows. These can serve as the source of
        /// the tow_Reason_Id value passed to FI_SaveDispatch.
        /// </summary>
        public virtual ObjectResult<Load_TowingReason_Result> Load_TowingReason()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_TowingReason_Result>("Load_TowingReason");
        }
    
        /// <summary>
        /// Storage locations filtered by an optional flag. For example, true sends IsActive = 1,
        /// false sends 0, and null sends a typed bool parameter with no value.
        /// </summary>
        public virtual ObjectResult<Tow_Load_StorageLocations_Result> Tow_Load_StorageLocations(Nullable<bool> isActive)
        {
            // Here the type-only fallback uses bool rather than int, matching the Nullable<bool>
            // argument. Changing one without the other sends the wrong parameter type.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Tow_Load_StorageLocations_Result>("Tow_Load_StorageLocations", isActiveParameter);
        }
    
        /// <summary>
        /// Towing reasons as TowingReasons objects, using the default AppendOnly merge.
        /// </summary>
        public virtual ObjectResult<TowingReasons> FI_TowingReasons()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowingReasons>("FI_TowingReasons");
        }
    
        /// <summary>
        /// The same query with a caller-chosen MergeOption.
        /// </summary>
        public virtual ObjectResult<TowingReasons> FI_TowingReasons(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowingReasons>("FI_TowingReasons", mergeOption);
        }

        /// <summary>
        /// Special event lookup returning SP_Load_Special_Event_Result rows. These can supply the
        /// special_Event_Id used when saving a dispatch.
        /// </summary>
        public virtual ObjectResult<SP_Load_Special_Event_Result> SP_Load_Special_Event()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_Load_Special_Event_Result>("SP_Load_Special_Event");
        }

        /// <summary>
        /// Special events mapped to SpecialEvent objects, using the default merge behaviour.
        /// </summary>
        public virtual ObjectResult<SpecialEvent> FI_SpecialEvent()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpecialEvent>("FI_SpecialEvent");
        }

        /// <summary>
        /// MergeOption variant of FI_SpecialEvent. Apart from the merge behaviour, the query is the
        /// same.
        /// </summary>
        public virtual ObjectResult<SpecialEvent> FI_SpecialEvent(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpecialEvent>("FI_SpecialEvent", mergeOption);
        }
    
        /// <summary>
        /// Checks a VIN against the database and returns whatever rows the Mob_CheckVIN routine
        /// selects for it.
        /// </summary>
        public virtual ObjectResult<Mob_CheckVIN_Result> Mob_CheckVIN(string vIN)
        {
            // Only a null VIN takes the type-only path. An empty or padded VIN string is sent
            // exactly as given, with no trimming or case change here.
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_CheckVIN_Result>("Mob_CheckVIN", vINParameter);
        }
    
        /// <summary>
        /// The same VIN check mapped to CHECKVIN objects, with AppendOnly merging. Callers normally
        /// test whether the result yields any rows.
        /// </summary>
        public virtual ObjectResult<CHECKVIN> FI_CHECKVIN(string vIN)
        {
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CHECKVIN>("FI_CHECKVIN", vINParameter);
        }
    
        /// <summary>
        /// VIN check with an explicit MergeOption. The VIN parameter is built exactly as in the
        /// other two VIN methods.
        /// </summary>
        public virtual ObjectResult<CHECKVIN> FI_CHECKVIN(string vIN, MergeOption mergeOption)
        {
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CHECKVIN>("FI_CHECKVIN", mergeOption, vINParameter);
        }

        /// <summary>
        /// Returns crane types as Select_Crane_Types_Result rows. These can provide the craneTypeId
        /// passed to FI_SaveDispatch.
        /// </summary>
        public virtual ObjectResult<Select_Crane_Types_Result> Select_Crane_Types()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Crane_Types_Result>("Select_Crane_Types");
        }
    
        /// <summary>
        /// Unit list returned as Select_units_Result rows.
        /// </summary>
        public virtual ObjectResult<Select_units_Result> Select_units()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_units_Result>("Select_units");
        }

        /// <summary>
        /// Users for one role. A null roleId sends a typed int parameter with no value instead of
        /// leaving the parameter out.
        /// </summary>
        public virtual ObjectResult<Select_Users_For_Role_Result> Select_Users_For_Role(Nullable<int> roleId)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Users_For_Role_Result>("Select_Users_For_Role", roleIdParameter);
        }
    
        /// <summary>
        /// States for a country. The parameter is built from the nullable countryId in the same way
        /// as the other int filters.
        /// </summary>
        public virtual ObjectResult<Tow_Load_States_Result> Tow_Load_States(Nullable<int> countryId)
        {
            // The parameter name here starts with a lowercase c. The string has to match the
            // import's declared name, so it should not be brought into line with the other names.
            var countryIdParameter = countryId.HasValue ?
                new ObjectParameter("countryId", countryId) :
                new ObjectParameter("countryId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Tow_Load_States_Result>("Tow_Load_States", countryIdParameter);
        }

        /// <summary>
        /// Crane types mapped to CraneTypes objects, using the default AppendOnly merge.
        /// </summary>
        public virtual ObjectResult<CraneTypes> FI_CraneTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneTypes>("FI_CraneTypes");
        }

        /// <summary>
        /// MergeOption variant of FI_CraneTypes. The result is one-pass, like every ObjectResult
        /// here.
        /// </summary>
        public virtual ObjectResult<CraneTypes> FI_CraneTypes(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneTypes>("FI_CraneTypes", mergeOption);
        }

        /// <summary>
        /// Units mapped to TowUnits objects. Unlike most other mapped lookups here, it has no
        /// overload that takes a MergeOption, so it always uses AppendOnly merging.
        /// </summary>
        public virtual ObjectResult<TowUnits> FI_Units()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowUnits>("FI_Units");
        }
    }
}
