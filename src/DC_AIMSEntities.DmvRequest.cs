/*
 * Adds three Entity Framework wrappers to the context. Each wrapper calls a stored procedure
 * through a function import: two save a vehicle-record request and one saves a tow dispatch. Each
 * wrapper turns its arguments into named ObjectParameter objects. A null argument becomes a typed
 * parameter with no value, so the database receives NULL. The wrapper then passes the whole set to
 * ObjectContext.ExecuteFunction under the import's name. The wrappers share no state beyond the
 * context and need no call order; the dispatch wrapper also passes four caller-built parameters
 * through, so the caller can read values back from them afterwards.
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
        /// Saves one vehicle-record request by calling the SaveDMVRequest import with twenty-one
        /// parameters. It returns the int that ExecuteFunction reports, not row data. Every vehicle
        /// field, year included, is a string, so this side does no parsing or format checking. It
        /// is virtual, so a derived context can override it.
        /// </summary>
        public virtual int SaveDMVRequest(string licensePlate, string vin, string licenseMonth, string licenseYear, string make, string model, string year, string color, string style, string ownerName, string ownerAddress1, string ownerAddress2, string lienName, string lienAddress1, string lienAddress2, string response, string secondOwnerName, string secondOwnerAddress1, string secondOwnerAddress2, Nullable<int> towingId, Nullable<bool> is_Stolen)
        {
            // The null test chooses between a parameter that holds the value and one that holds
            // only the type string. The second has no value, so the procedure gets NULL for
            // LicensePlate while the parameter type stays known. An empty string is not null and
            // is sent as an empty string.
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            // Each name literal must match the parameter name in the model's function import.
            // Renaming the C# argument changes nothing, but editing the literal breaks the link to
            // the import's parameter.
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            // LicenseMonth is text, so a value such as "07" keeps its leading zero; no conversion
            // to a number happens in this method.
            var licenseMonthParameter = licenseMonth != null ?
                new ObjectParameter("LicenseMonth", licenseMonth) :
                new ObjectParameter("LicenseMonth", typeof(string));
    
            // LicenseYear is also passed as text exactly as given, with no range or length check
            // here.
            var licenseYearParameter = licenseYear != null ?
                new ObjectParameter("LicenseYear", licenseYear) :
                new ObjectParameter("LicenseYear", typeof(string));
    
            // Make and Model are free text in this wrapper, not ids. The dispatch wrapper further
            // down takes them as nullable ints.
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            // Year is a string here, while Mob_SP_Save_Dispatch1 takes year as a nullable int. A
            // caller that feeds both must convert between the two.
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(string));
    
            // Style has no counterpart in the dispatch wrapper and is passed only to the two DMV
            // imports.
            var styleParameter = style != null ?
                new ObjectParameter("Style", style) :
                new ObjectParameter("Style", typeof(string));
    
            var ownerNameParameter = ownerName != null ?
                new ObjectParameter("OwnerName", ownerName) :
                new ObjectParameter("OwnerName", typeof(string));
    
            // Both owner address lines are separate parameters. A null second line becomes NULL,
            // while an empty one is sent as an empty string.
            var ownerAddress1Parameter = ownerAddress1 != null ?
                new ObjectParameter("OwnerAddress1", ownerAddress1) :
                new ObjectParameter("OwnerAddress1", typeof(string));
    
            var ownerAddress2Parameter = ownerAddress2 != null ?
                new ObjectParameter("OwnerAddress2", ownerAddress2) :
                new ObjectParameter("OwnerAddress2", typeof(string));
    
            // The lien fields follow the same null-to-typed-NULL rule as the owner fields, so any
            // of them can be left out independently.
            var lienNameParameter = lienName != null ?
                new ObjectParameter("LienName", lienName) :
                new ObjectParameter("LienName", typeof(string));
    
            var lienAddress1Parameter = lienAddress1 != null ?
                new ObjectParameter("LienAddress1", lienAddress1) :
                new ObjectParameter("LienAddress1", typeof(string));
    
            var lienAddress2Parameter = lienAddress2 != null ?
                new ObjectParameter("LienAddress2", lienAddress2) :
                new ObjectParameter("LienAddress2", typeof(string));
    
            // Response is sent as is, whatever its length; this method sets no size limit.
            var responseParameter = response != null ?
                new ObjectParameter("Response", response) :
                new ObjectParameter("Response", typeof(string));
    
            // The second-owner fields are independent of the first owner's: passing a second owner
            // while the first is null is not prevented here.
            var secondOwnerNameParameter = secondOwnerName != null ?
                new ObjectParameter("SecondOwnerName", secondOwnerName) :
                new ObjectParameter("SecondOwnerName", typeof(string));
    
            var secondOwnerAddress1Parameter = secondOwnerAddress1 != null ?
                new ObjectParameter("SecondOwnerAddress1", secondOwnerAddress1) :
                new ObjectParameter("SecondOwnerAddress1", typeof(string));
    
            var secondOwnerAddress2Parameter = secondOwnerAddress2 != null ?
                new ObjectParameter("SecondOwnerAddress2", secondOwnerAddress2) :
                new ObjectParameter("SecondOwnerAddress2", typeof(string));
    
            // Nullable ints test HasValue rather than comparing to null. For towingId = 42 the
            // parameter carries 42. For towingId = null it is typed int with no value, so the
            // procedure sees NULL.
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // false and null stay distinct: is_Stolen = false has a value and is sent as false,
            // and only an empty Nullable<bool> becomes a typed NULL.
            var is_StolenParameter = is_Stolen.HasValue ?
                new ObjectParameter("Is_Stolen", is_Stolen) :
                new ObjectParameter("Is_Stolen", typeof(bool));

            // DbContext implements IObjectContextAdapter explicitly, so this cast is needed to
            // reach the underlying ObjectContext. The non-generic ExecuteFunction returns the
            // rows-affected count reported by the provider, not a value read from any result set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDMVRequest", licensePlateParameter, vinParameter, licenseMonthParameter, licenseYearParameter, makeParameter, modelParameter, yearParameter, colorParameter, styleParameter, ownerNameParameter, ownerAddress1Parameter, ownerAddress2Parameter, lienNameParameter, lienAddress1Parameter, lienAddress2Parameter, responseParameter, secondOwnerNameParameter, secondOwnerAddress1Parameter, secondOwnerAddress2Parameter, towingIdParameter, is_StolenParameter);
        }
    
        /// <summary>
        /// Saves a dispatch through the Mob_SP_Save_Dispatch1 import. It builds fifty input
        /// parameters and forwards four more built by the caller: aId, towing_Id, newTCN and
        /// assignedWreckerId. Those four are not wrapped or renamed, so their names and types come
        /// from the caller. Values the procedure places in them are read from the same objects
        /// after this method returns. The int result comes from ExecuteFunction, as in
        /// SaveDMVRequest.
        /// </summary>
        public virtual int Mob_SP_Save_Dispatch1(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot, Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type, string otherEvent, Nullable<int> unit_No, Nullable<int> craneTypeId, Nullable<int> tow_Rejection_Flag, string rejected_Reason, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> operator_Id, string ticketNumber, Nullable<int> wreckerUnit, string towFromLat, string towFromLng, Nullable<System.DateTime> dispatch_Accept_Date_Time, Nullable<System.DateTime> requestDateTime, string unit, string officerName, string officerBadge, Nullable<int> wreckerypeId, Nullable<int> towToId, string towToOther, string event_Id, string crash_Id, string case_Id, ObjectParameter aId, ObjectParameter towing_Id, ObjectParameter newTCN, ObjectParameter assignedWreckerId)
        {
            // dispatch_Id = 0 has a value and is sent as 0. Only a missing value produces the
            // typed NULL.
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            // The literal Operater_Name must stay spelled exactly as written to match the import's
            // parameter name.
            var operater_NameParameter = operater_Name != null ?
                new ObjectParameter("Operater_Name", operater_Name) :
                new ObjectParameter("Operater_Name", typeof(string));
    
            var tow_Reason_IdParameter = tow_Reason_Id.HasValue ?
                new ObjectParameter("Tow_Reason_Id", tow_Reason_Id) :
                new ObjectParameter("Tow_Reason_Id", typeof(int));
    
            var special_Event_IdParameter = special_Event_Id.HasValue ?
                new ObjectParameter("Special_Event_Id", special_Event_Id) :
                new ObjectParameter("Special_Event_Id", typeof(int));
    
            // Tag_No and Vin_Num are strings, but License_State is a nullable int. Plate text and
            // its state travel as different types.
            var tag_NoParameter = tag_No != null ?
                new ObjectParameter("Tag_No", tag_No) :
                new ObjectParameter("Tag_No", typeof(string));
    
            var license_StateParameter = license_State.HasValue ?
                new ObjectParameter("License_State", license_State) :
                new ObjectParameter("License_State", typeof(int));
    
            var vin_NumParameter = vin_Num != null ?
                new ObjectParameter("Vin_Num", vin_Num) :
                new ObjectParameter("Vin_Num", typeof(string));
    
            // Year, Make, Model and Color are nullable ints here, typed int when empty. The DMV
            // wrappers take strings for these fields instead.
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
    
            // Damage_Notified is an int, not a bool, so any integer the caller passes goes through
            // unchanged.
            var damage_NotifiedParameter = damage_Notified.HasValue ?
                new ObjectParameter("Damage_Notified", damage_Notified) :
                new ObjectParameter("Damage_Notified", typeof(int));
    
            // Tow_From and Tow_To are free text. They are separate from the TowToId and TowToOther
            // parameters further down, and this method does not check them against each other.
            var tow_FromParameter = tow_From != null ?
                new ObjectParameter("Tow_From", tow_From) :
                new ObjectParameter("Tow_From", typeof(string));
    
            var tow_ToParameter = tow_To != null ?
                new ObjectParameter("Tow_To", tow_To) :
                new ObjectParameter("Tow_To", typeof(string));
    
            var storage_LotParameter = storage_Lot.HasValue ?
                new ObjectParameter("Storage_Lot", storage_Lot) :
                new ObjectParameter("Storage_Lot", typeof(int));
    
            // DateTime values go through with no conversion between local time and UTC. A null
            // DateTime gives a NULL typed as System.DateTime.
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(System.DateTime));
    
            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(System.DateTime));
    
            // Delete_Flag, Created_By and Modified_By are ordinary nullable ints. Nothing here
            // fills them in, so a caller that leaves them null sends NULL.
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
    
            // Dispatch_Type is passed as a plain nullable int, with no check here against any set
            // of allowed values.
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
    
            // Tow_Rejection_Flag and Rejected_Reason are separate parameters. A reason can be sent
            // with no flag, or the reverse, since no pairing is enforced.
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
    
            // TCN is an input here, while a separate caller-built newTCN parameter goes at the end
            // of the call. A value read back afterwards lives in newTCN, not in this parameter.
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
    
            // TowFromLat and TowFromLng are strings, so coordinates pass as text with no parsing
            // or range check.
            var towFromLatParameter = towFromLat != null ?
                new ObjectParameter("TowFromLat", towFromLat) :
                new ObjectParameter("TowFromLat", typeof(string));
    
            var towFromLngParameter = towFromLng != null ?
                new ObjectParameter("TowFromLng", towFromLng) :
                new ObjectParameter("TowFromLng", typeof(string));
    
            // The accept time and RequestDateTime are independent nullable DateTimes. Their order
            // relative to the arrival and depart times is not checked here.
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
    
            // The literal WreckerypeId must match the function import's parameter exactly,
            // spelling included.
            var wreckerypeIdParameter = wreckerypeId.HasValue ?
                new ObjectParameter("WreckerypeId", wreckerypeId) :
                new ObjectParameter("WreckerypeId", typeof(int));
    
            var towToIdParameter = towToId.HasValue ?
                new ObjectParameter("TowToId", towToId) :
                new ObjectParameter("TowToId", typeof(int));
    
            var towToOtherParameter = towToOther != null ?
                new ObjectParameter("TowToOther", towToOther) :
                new ObjectParameter("TowToOther", typeof(string));
    
            // Event_Id, Crash_Id and Case_Id are strings even though they are named as ids, so
            // they are sent as text rather than as ints.
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));

            // The fifty inputs go in the order built above, followed by the four caller-supplied
            // parameters. Those four only carry their returned values once this call has
            // completed, so the caller reads aId.Value and the others after the method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_Dispatch1", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_LotParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_TypeParameter, otherEventParameter, unit_NoParameter, craneTypeIdParameter, tow_Rejection_FlagParameter, rejected_ReasonParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, operator_IdParameter, ticketNumberParameter, wreckerUnitParameter, towFromLatParameter, towFromLngParameter, dispatch_Accept_Date_TimeParameter, requestDateTimeParameter, unitParameter, officerNameParameter, officerBadgeParameter, wreckerypeIdParameter, towToIdParameter, towToOtherParameter, event_IdParameter, crash_IdParameter, case_IdParameter, aId, towing_Id, newTCN, assignedWreckerId);
        }
    
        /// <summary>
        /// Takes the same twenty-one values as SaveDMVRequest plus userId. It is bound to the
        /// SaveDMVRequest1 import and returns typed SaveDMVRequest1_Result rows instead of a count.
        /// An ObjectResult can be enumerated only once, so a caller that needs the rows twice must
        /// copy them, for example with ToList.
        /// </summary>
        public virtual ObjectResult<SaveDMVRequest1_Result> SaveDMVRequest1(string licensePlate, string vin, string licenseMonth, string licenseYear, string make, string model, string year, string color, string style, string ownerName, string ownerAddress1, string ownerAddress2, string lienName, string lienAddress1, string lienAddress2, string response, string secondOwnerName, string secondOwnerAddress1, string secondOwnerAddress2, Nullable<int> towingId, Nullable<bool> is_Stolen, Nullable<int> userId)
        {
            // Parameter building repeats SaveDMVRequest line for line. A change to one of these
            // twenty-one parameters has to be made in both methods to keep them alike.
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            var licenseMonthParameter = licenseMonth != null ?
                new ObjectParameter("LicenseMonth", licenseMonth) :
                new ObjectParameter("LicenseMonth", typeof(string));
    
            var licenseYearParameter = licenseYear != null ?
                new ObjectParameter("LicenseYear", licenseYear) :
                new ObjectParameter("LicenseYear", typeof(string));
    
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(string));
    
            var styleParameter = style != null ?
                new ObjectParameter("Style", style) :
                new ObjectParameter("Style", typeof(string));
    
            var ownerNameParameter = ownerName != null ?
                new ObjectParameter("OwnerName", ownerName) :
                new ObjectParameter("OwnerName", typeof(string));
    
            var ownerAddress1Parameter = ownerAddress1 != null ?
                new ObjectParameter("OwnerAddress1", ownerAddress1) :
                new ObjectParameter("OwnerAddress1", typeof(string));
    
            var ownerAddress2Parameter = ownerAddress2 != null ?
                new ObjectParameter("OwnerAddress2", ownerAddress2) :
                new ObjectParameter("OwnerAddress2", typeof(string));
    
            var lienNameParameter = lienName != null ?
                new ObjectParameter("LienName", lienName) :
                new ObjectParameter("LienName", typeof(string));
    
            var lienAddress1Parameter = lienAddress1 != null ?
                new ObjectParameter("LienAddress1", lienAddress1) :
                new ObjectParameter("LienAddress1", typeof(string));
    
            var lienAddress2Parameter = lienAddress2 != null ?
                new ObjectParameter("LienAddress2", lienAddress2) :
                new ObjectParameter("LienAddress2", typeof(string));
    
            var responseParameter = response != null ?
                new ObjectParameter("Response", response) :
                new ObjectParameter("Response", typeof(string));
    
            var secondOwnerNameParameter = secondOwnerName != null ?
                new ObjectParameter("SecondOwnerName", secondOwnerName) :
                new ObjectParameter("SecondOwnerName", typeof(string));
    
            var secondOwnerAddress1Parameter = secondOwnerAddress1 != null ?
                new ObjectParameter("SecondOwnerAddress1", secondOwnerAddress1) :
                new ObjectParameter("SecondOwnerAddress1", typeof(string));
    
            var secondOwnerAddress2Parameter = secondOwnerAddress2 != null ?
                new ObjectParameter("SecondOwnerAddress2", secondOwnerAddress2) :
                new ObjectParameter("SecondOwnerAddress2", typeof(string));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var is_StolenParameter = is_Stolen.HasValue ?
                new ObjectParameter("Is_Stolen", is_Stolen) :
                new ObjectParameter("Is_Stolen", typeof(bool));
    
            // UserId is the one parameter that SaveDMVRequest lacks. A null userId sends a NULL
            // typed int, and 0 is sent as 0.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));

            // The generic ExecuteFunction maps each returned row to SaveDMVRequest1_Result rather
            // than reporting rows affected. Rows are read as the ObjectResult is enumerated, so
            // the underlying reader stays in use until the caller finishes enumerating or disposes
            // the result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SaveDMVRequest1_Result>("SaveDMVRequest1", licensePlateParameter, vinParameter, licenseMonthParameter, licenseYearParameter, makeParameter, modelParameter, yearParameter, colorParameter, styleParameter, ownerNameParameter, ownerAddress1Parameter, ownerAddress2Parameter, lienNameParameter, lienAddress1Parameter, lienAddress2Parameter, responseParameter, secondOwnerNameParameter, secondOwnerAddress1Parameter, secondOwnerAddress2Parameter, towingIdParameter, is_StolenParameter, userIdParameter);
        }
    }
}
