using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace RalbeRen
{
    public partial class DC_AIMSEntities : DbContext
    {
        public virtual int SP_TowModule_Save_Dispatch(
            Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id,
            string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model,
            Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot,
            Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By,
            Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type,
            string otherEvent, Nullable<int> unit_No, Nullable<int> craneTypeId, Nullable<int> tow_Rejection_Flag, string rejected_Reason,
            string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> operator_Id, string ticketNumber
                , Nullable<int> wreckerUnit, Nullable<int> towModuleId,
            ObjectParameter aId)
        {
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));

            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));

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

            var towModuleIdParameter = towModuleId.HasValue ?
new ObjectParameter("TowModuleId", towModuleId) :
new ObjectParameter("TowModuleId", typeof(int));
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_TowModule_Save_Dispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_LotParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_TypeParameter, otherEventParameter, unit_NoParameter, craneTypeIdParameter, tow_Rejection_FlagParameter, rejected_ReasonParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, operator_IdParameter, ticketNumberParameter, wreckerUnitParameter, towModuleIdParameter, aId);
        }

        public virtual int SaveTowModuleDataLog(
            Nullable<System.DateTime> createdDate, string towModuleDataId, string towEventType,
            string towType, string towTruckId, string ticketNum, string violationDesc,
            string towEventComments, string towReason, string vIN, string licensePlate,
            string licensePlateState, string make, string color, string model, string year,
            string towFromLocation, string towFromLocationGPS, string towTruckType,
            string towTruckOperatorName, string towCompany, string towCompanyAddr,
            string towToLocation, string towToLocationGPS, string arrivalOnSceneDateTime,
            string departureFromSceneDateTime, string towToDateTime, string notes, string createDateTimeFromT,
            string result, string tCN)
        {
            var createdDateParameter = createdDate.HasValue ?
                                                      new ObjectParameter("CreatedDate", createdDate) :
                                                      new ObjectParameter("CreatedDate", typeof(System.DateTime));

            var towModuleDataIdParameter = towModuleDataId != null ?
                new ObjectParameter("TowModuleDataId", towModuleDataId) :
                new ObjectParameter("TowModuleDataId", typeof(string));

            var towEventTypeParameter = towEventType != null ?
                new ObjectParameter("TowEventType", towEventType) :
                new ObjectParameter("TowEventType", typeof(string));

            var towTypeParameter = towType != null ?
                new ObjectParameter("TowType", towType) :
                new ObjectParameter("TowType", typeof(string));

            var towTruckIdParameter = towTruckId != null ?
                new ObjectParameter("TowTruckId", towTruckId) :
                new ObjectParameter("TowTruckId", typeof(string));

            var ticketNumParameter = ticketNum != null ?
                new ObjectParameter("TicketNum", ticketNum) :
                new ObjectParameter("TicketNum", typeof(string));

            var violationDescParameter = violationDesc != null ?
                new ObjectParameter("ViolationDesc", violationDesc) :
                new ObjectParameter("ViolationDesc", typeof(string));

            var towEventCommentsParameter = towEventComments != null ?
                new ObjectParameter("TowEventComments", towEventComments) :
                new ObjectParameter("TowEventComments", typeof(string));

            var towReasonParameter = towReason != null ?
                new ObjectParameter("TowReason", towReason) :
                new ObjectParameter("TowReason", typeof(string));

            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));

            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));

            var licensePlateStateParameter = licensePlateState != null ?
                new ObjectParameter("LicensePlateState", licensePlateState) :
                new ObjectParameter("LicensePlateState", typeof(string));

            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));

            var colorParameter = color != null ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(string));

            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));

            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));

            var towFromLocationParameter = towFromLocation != null ?
                new ObjectParameter("TowFromLocation", towFromLocation) :
                new ObjectParameter("TowFromLocation", typeof(string));

            var towFromLocationGPSParameter = towFromLocationGPS != null ?
                new ObjectParameter("TowFromLocationGPS", towFromLocationGPS) :
                new ObjectParameter("TowFromLocationGPS", typeof(string));

            var towTruckTypeParameter = towTruckType != null ?
                new ObjectParameter("TowTruckType", towTruckType) :
                new ObjectParameter("TowTruckType", typeof(string));

            var towTruckOperatorNameParameter = towTruckOperatorName != null ?
                new ObjectParameter("TowTruckOperatorName", towTruckOperatorName) :
                new ObjectParameter("TowTruckOperatorName", typeof(string));

            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));

            var towCompanyAddrParameter = towCompanyAddr != null ?
                new ObjectParameter("TowCompanyAddr", towCompanyAddr) :
                new ObjectParameter("TowCompanyAddr", typeof(string));

            var towToLocationParameter = towToLocation != null ?
                new ObjectParameter("TowToLocation", towToLocation) :
                new ObjectParameter("TowToLocation", typeof(string));

            var towToLocationGPSParameter = towToLocationGPS != null ?
                new ObjectParameter("TowToLocationGPS", towToLocationGPS) :
                new ObjectParameter("TowToLocationGPS", typeof(string));

            var arrivalOnSceneDateTimeParameter = arrivalOnSceneDateTime != null ?
                new ObjectParameter("ArrivalOnSceneDateTime", arrivalOnSceneDateTime) :
                new ObjectParameter("ArrivalOnSceneDateTime", typeof(string));

            var departureFromSceneDateTimeParameter = departureFromSceneDateTime != null ?
                new ObjectParameter("DepartureFromSceneDateTime", departureFromSceneDateTime) :
                new ObjectParameter("DepartureFromSceneDateTime", typeof(string));

            var towToDateTimeParameter = towToDateTime != null ?
                new ObjectParameter("TowToDateTime", towToDateTime) :
                new ObjectParameter("TowToDateTime", typeof(string));

            var notesParameter = notes != null ?
                new ObjectParameter("Notes", notes) :
                new ObjectParameter("Notes", typeof(string));

            var createDateTimeFromTParameter = createDateTimeFromT != null ?
                new ObjectParameter("CreateDateTimeFromT", createDateTimeFromT) :
                new ObjectParameter("CreateDateTimeFromT", typeof(string));

            var resultParameter = result != null ?
                new ObjectParameter("Result", result) :
                new ObjectParameter("Result", typeof(string));
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveTowModuleDataLog", createdDateParameter, towModuleDataIdParameter, towEventTypeParameter, towTypeParameter, towTruckIdParameter, ticketNumParameter, violationDescParameter, towEventCommentsParameter, towReasonParameter, vINParameter, licensePlateParameter, licensePlateStateParameter, makeParameter, colorParameter, modelParameter, yearParameter, towFromLocationParameter, towFromLocationGPSParameter, towTruckTypeParameter, towTruckOperatorNameParameter, towCompanyParameter, towCompanyAddrParameter, towToLocationParameter, towToLocationGPSParameter, arrivalOnSceneDateTimeParameter, departureFromSceneDateTimeParameter, towToDateTimeParameter, notesParameter, createDateTimeFromTParameter, resultParameter, tCNParameter);
        }

        public virtual int FreeTowSpace(Nullable<int> towingId, ObjectParameter outStatus)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FreeTowSpace", towingIdParameter, outStatus);
        }

        public virtual ObjectResult<ChargeTypes> Select_Charge_Details(string chargeIds, string effectiveDate)
        {
            var chargeIdsParameter = chargeIds != null ?
                new ObjectParameter("ChargeIds", chargeIds) :
                new ObjectParameter("ChargeIds", typeof(string));

            var effectiveDateParameter = effectiveDate != null ?
                new ObjectParameter("EffectiveDate", effectiveDate) :
                new ObjectParameter("EffectiveDate", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ChargeTypes>("Select_Charge_Details", chargeIdsParameter, effectiveDateParameter);
        }

        public virtual ObjectResult<ChargeTypes> Select_Charge_Details(string chargeIds, string effectiveDate, MergeOption mergeOption)
        {
            var chargeIdsParameter = chargeIds != null ?
                new ObjectParameter("ChargeIds", chargeIds) :
                new ObjectParameter("ChargeIds", typeof(string));

            var effectiveDateParameter = effectiveDate != null ?
                new ObjectParameter("EffectiveDate", effectiveDate) :
                new ObjectParameter("EffectiveDate", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ChargeTypes>("Select_Charge_Details", mergeOption, chargeIdsParameter, effectiveDateParameter);
        }

        public virtual ObjectResult<Get_WaiveReason_Result> Get_WaiveReason(Nullable<int> reason_Id)
        {
            var reason_IdParameter = reason_Id.HasValue ?
                new ObjectParameter("Reason_Id", reason_Id) :
                new ObjectParameter("Reason_Id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_WaiveReason_Result>("Get_WaiveReason", reason_IdParameter);
        }

        public virtual int Select_Rates(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("towingId", towingId) :
                new ObjectParameter("towingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Select_Rates", towingIdParameter);
        }
    }
}
