/*
 * Exposes database stored procedures, mapped as function imports on the Entity Framework model, as
 * typed methods on the DC_AIMSEntities context. They cover unit, state and crane-operator lookups,
 * dispatch saving, tow images and photo galleries, and auction, rate, storage and release details.
 * Methods that take arguments wrap each one in an ObjectParameter, sending a null argument as a
 * typed NULL, then call ExecuteFunction on the ObjectContext behind the DbContext. Reads return an
 * ObjectResult of the mapped row type. Saves return the int from ExecuteFunction, and some hand
 * values back through caller-built ObjectParameter arguments.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.Common;
using System.Data.Entity.Core.Objects.DataClasses;

namespace RalbeRen
{
    public partial class DC_AIMSEntities : DbContext
    {

        /// <summary>
        /// Takes no procedure arguments. The MergeOption tells the context how returned rows that
        /// map to tracked entities are merged with entities it already holds; for example,
        /// OverwriteChanges replaces cached values with the database's. The string "FI_Units" must
        /// equal the function import name in the model.
        /// </summary>
        public virtual ObjectResult<TowUnits> FI_Units(MergeOption mergeOption)
        {
            // The cast reaches the ObjectContext that the DbContext wraps. The returned
            // ObjectResult streams rows as it is enumerated and can be enumerated only once, so
            // callers that need the rows twice should copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowUnits>("FI_Units", mergeOption);
        }

        /// <summary>
        /// This overload has no MergeOption, so it uses the context's default merge behaviour,
        /// AppendOnly, which leaves already-tracked entities as they are.
        /// </summary>
        public virtual ObjectResult<TowStates> FI_States(Nullable<int> countryId)
        {
            // A null countryId is not dropped: the ObjectParameter built from typeof(int) carries
            // no value, so the procedure receives SQL NULL. FI_States(5) sends 5, and FI_States(0)
            // sends 0 rather than NULL, since only a missing value becomes NULL.
            var countryIdParameter = countryId.HasValue ?
                new ObjectParameter("countryId", countryId) :
                new ObjectParameter("countryId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowStates>("FI_States", countryIdParameter);
        }

        /// <summary>
        /// Makes the same call as the single-argument overload, plus a MergeOption that decides
        /// whether rows already tracked by this context are refreshed, kept or left untracked. Both
        /// overloads build the countryId parameter the same way, so the procedure sees identical
        /// input.
        /// </summary>
        public virtual ObjectResult<TowStates> FI_States(Nullable<int> countryId, MergeOption mergeOption)
        {
            var countryIdParameter = countryId.HasValue ?
                new ObjectParameter("countryId", countryId) :
                new ObjectParameter("countryId", typeof(int));

            // In this ExecuteFunction overload the MergeOption comes before the parameter list, so
            // it is not taken for a procedure parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowStates>("FI_States", mergeOption, countryIdParameter);
        }

        /// <summary>
        /// The parameter name here is "RoleId" with a capital R, though the C# argument is roleId.
        /// The string, not the argument name, is what must match the function import.
        /// </summary>
        public virtual ObjectResult<CraneOperater> FI_CraneOperaters(Nullable<int> roleId)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneOperater>("FI_CraneOperaters", roleIdParameter);
        }

        /// <summary>
        /// Pairs with the overload above; only the merge behaviour differs.
        /// </summary>
        public virtual ObjectResult<CraneOperater> FI_CraneOperaters(Nullable<int> roleId, MergeOption mergeOption)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneOperater>("FI_CraneOperaters", mergeOption, roleIdParameter);
        }

        /// <summary>
        /// did is built by the caller and passed through untouched; it is how a value comes back.
        /// The caller creates it with the import's parameter name and type and reads its Value
        /// after this method returns. The int result is the count ExecuteFunction reports for the
        /// procedure, not a key.
        /// </summary>
        public virtual int Save_Dispatch(string data_as_xml, ObjectParameter did)
        {
            // The XML goes across as one string. Null becomes a typed string NULL, while an empty
            // string is sent as-is, so the procedure sees different input for the two.
            var data_as_xmlParameter = data_as_xml != null ?
                new ObjectParameter("data_as_xml", data_as_xml) :
                new ObjectParameter("data_as_xml", typeof(string));

            // With the non-generic ExecuteFunction the procedure has finished when the call
            // returns, so did can be read at once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Save_Dispatch", data_as_xmlParameter, did);
        }

        /// <summary>
        /// Id is a string here while SId is an int. Each null argument becomes its own typed NULL,
        /// so any mix of set and unset values may reach the procedure.
        /// </summary>
        public virtual ObjectResult<Auction_Receipt_ByBuyer_Result> Auction_Receipt_ByBuyer(string id, Nullable<int> sId)
        {
            var idParameter = id != null ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(string));

            var sIdParameter = sId.HasValue ?
                new ObjectParameter("SId", sId) :
                new ObjectParameter("SId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Auction_Receipt_ByBuyer_Result>("Auction_Receipt_ByBuyer", idParameter, sIdParameter);
        }

        /// <summary>
        /// Rows of Auction_Report_Tows_Result are read lazily as the ObjectResult is enumerated, so
        /// the context must not be disposed while the caller is still iterating.
        /// </summary>
        public virtual ObjectResult<Auction_Report_Tows_Result> Auction_Report_Tows(Nullable<int> reportId)
        {
            var reportIdParameter = reportId.HasValue ?
                new ObjectParameter("reportId", reportId) :
                new ObjectParameter("reportId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Auction_Report_Tows_Result>("Auction_Report_Tows", reportIdParameter);
        }

        /// <summary>
        /// All four values go in as inputs, and nothing comes back but the int from
        /// ExecuteFunction. No identifier of the stored image is handed back, unlike
        /// Mob_SP_Save_PhotoGallery, which returns one through imageId.
        /// </summary>
        public virtual int Mob_UploadImage(Nullable<int> id, Nullable<int> towing_Id, string image_Type, byte[] image_Content)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));

            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            var image_TypeParameter = image_Type != null ?
                new ObjectParameter("Image_Type", image_Type) :
                new ObjectParameter("Image_Type", typeof(string));

            // A null array is sent as a NULL typed as byte[]. A zero-length array is not null, so
            // it is sent as an empty value instead.
            var image_ContentParameter = image_Content != null ?
                new ObjectParameter("Image_Content", image_Content) :
                new ObjectParameter("Image_Content", typeof(byte[]));

            // The parameter strings Id, Towing_Id, Image_Type and Image_Content must match the
            // import's names. The whole byte array travels in this one call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_UploadImage", idParameter, towing_IdParameter, image_TypeParameter, image_ContentParameter);
        }

        /// <summary>
        /// TCN is passed as a string. The rows come back in the Mob_Get_All_Images_Result shape,
        /// which is separate from the Photo_Gallery type that FI_PhotoGallery returns for the same
        /// kind of argument.
        /// </summary>
        public virtual ObjectResult<Mob_Get_All_Images_Result> Mob_Get_All_Images(string tCN)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Get_All_Images_Result>("Mob_Get_All_Images", tCNParameter);
        }

        /// <summary>
        /// Handles TCN the same way as Mob_Get_All_Images, but calls a different procedure with a
        /// different result type; the overload below adds a MergeOption.
        /// </summary>
        public virtual ObjectResult<Photo_Gallery> FI_PhotoGallery(string tCN)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Photo_Gallery>("FI_PhotoGallery", tCNParameter);
        }

        /// <summary>
        /// Use this overload when Photo_Gallery rows should be refreshed from, or kept out of, the
        /// context's tracked set rather than appended with the default option.
        /// </summary>
        public virtual ObjectResult<Photo_Gallery> FI_PhotoGallery(string tCN, MergeOption mergeOption)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Photo_Gallery>("FI_PhotoGallery", mergeOption, tCNParameter);
        }

        /// <summary>
        /// Packs 47 input values and 4 caller-built ObjectParameter objects (aId, towing_Id,
        /// newTCN, assignedWreckerId) into one procedure call. Each input is wrapped the same way,
        /// with a null argument sent as a typed NULL. The four ObjectParameter arguments are passed
        /// through unchanged, so the caller keeps references to them and can read their Value after
        /// the call.
        /// </summary>
        public virtual int Mob_SP_Save_Dispatch(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot, Nullable<global::System.DateTime> dispatch_Arrival_Date_Time, Nullable<global::System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<global::System.DateTime> delivery_Arrival_Date_Time, Nullable<global::System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type, string otherEvent, Nullable<int> unit_No, Nullable<int> craneTypeId, Nullable<int> tow_Rejection_Flag, string rejected_Reason, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> operator_Id, string ticketNumber, Nullable<int> wreckerUnit, string towFromLat, string towFromLng, Nullable<global::System.DateTime> dispatch_Accept_Date_Time, Nullable<global::System.DateTime> requestDateTime, string unit, string officerName, string officerBadge, Nullable<int> wreckerypeId, Nullable<int> towToId, string towToOther, ObjectParameter aId, ObjectParameter towing_Id, ObjectParameter newTCN, ObjectParameter assignedWreckerId)
        {
            // Every wrapper below follows one pattern. Nullable value types are tested with
            // HasValue and fall back to a typeof(int) or typeof(DateTime) null; strings are tested
            // against null and fall back to typeof(string). Adding a procedure parameter means
            // adding both a wrapper here and its entry in the ExecuteFunction call.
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

            // Only null becomes NULL; an empty tag number string is sent as an empty string.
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

            // The typed null is declared with plain DateTime. The missing value, not the declared
            // type, is what makes the procedure receive NULL.
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(global::System.DateTime));

            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(global::System.DateTime));

            // The flag fields are ints, so the procedure sees 0 and NULL as different inputs:
            // passing 0 sends 0, and passing null sends NULL.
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
                new ObjectParameter("Delivery_Arrival_Date_Time", typeof(global::System.DateTime));

            var delivery_Depart_Date_TimeParameter = delivery_Depart_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Depart_Date_Time", delivery_Depart_Date_Time) :
                new ObjectParameter("Delivery_Depart_Date_Time", typeof(global::System.DateTime));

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

            // Coordinates travel as strings, not numbers, so the procedure receives whatever text
            // the caller formatted; null sends NULL.
            var towFromLatParameter = towFromLat != null ?
                new ObjectParameter("TowFromLat", towFromLat) :
                new ObjectParameter("TowFromLat", typeof(string));

            var towFromLngParameter = towFromLng != null ?
                new ObjectParameter("TowFromLng", towFromLng) :
                new ObjectParameter("TowFromLng", typeof(string));

            var dispatch_Accept_Date_TimeParameter = dispatch_Accept_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Accept_Date_Time", dispatch_Accept_Date_Time) :
                new ObjectParameter("Dispatch_Accept_Date_Time", typeof(global::System.DateTime));

            var requestDateTimeParameter = requestDateTime.HasValue ?
                new ObjectParameter("RequestDateTime", requestDateTime) :
                new ObjectParameter("RequestDateTime", typeof(global::System.DateTime));

            var unitParameter = unit != null ?
                new ObjectParameter("Unit", unit) :
                new ObjectParameter("Unit", typeof(string));

            var officerNameParameter = officerName != null ?
                new ObjectParameter("OfficerName", officerName) :
                new ObjectParameter("OfficerName", typeof(string));

            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));

            // The name "WreckerypeId" is used as it stands in both the C# argument and the
            // parameter string. The string must match the import exactly.
            var wreckerypeIdParameter = wreckerypeId.HasValue ?
                new ObjectParameter("WreckerypeId", wreckerypeId) :
                new ObjectParameter("WreckerypeId", typeof(int));

            var towToIdParameter = towToId.HasValue ?
                new ObjectParameter("TowToId", towToId) :
                new ObjectParameter("TowToId", typeof(int));

            var towToOtherParameter = towToOther != null ?
                new ObjectParameter("TowToOther", towToOther) :
                new ObjectParameter("TowToOther", typeof(string));

            // The wrapped inputs are followed by aId, towing_Id, newTCN and assignedWreckerId,
            // which the caller must create with the names and types the import expects. Because
            // this is the non-generic ExecuteFunction, the procedure has finished when the call
            // returns, so their Value properties can be read straight away.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_Dispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_LotParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_TypeParameter, otherEventParameter, unit_NoParameter, craneTypeIdParameter, tow_Rejection_FlagParameter, rejected_ReasonParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, operator_IdParameter, ticketNumberParameter, wreckerUnitParameter, towFromLatParameter, towFromLngParameter, dispatch_Accept_Date_TimeParameter, requestDateTimeParameter, unitParameter, officerNameParameter, officerBadgeParameter, wreckerypeIdParameter, towToIdParameter, towToOtherParameter, aId, towing_Id, newTCN, assignedWreckerId);
        }

        /// <summary>
        /// Either id may be null, in which case it is sent as NULL. The parameter names here are
        /// lower-case "imageId" and "towingid", unlike the "Towing_Id" used elsewhere, so each
        /// string must follow its own import.
        /// </summary>
        public virtual ObjectResult<Mob_SP_Select_Image_Result> Mob_SP_Select_Image(Nullable<int> imageId, Nullable<int> towingid)
        {
            var imageIdParameter = imageId.HasValue ?
                new ObjectParameter("imageId", imageId) :
                new ObjectParameter("imageId", typeof(int));

            var towingidParameter = towingid.HasValue ?
                new ObjectParameter("towingid", towingid) :
                new ObjectParameter("towingid", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_SP_Select_Image_Result>("Mob_SP_Select_Image", imageIdParameter, towingidParameter);
        }

        /// <summary>
        /// Saves one image for a tow and hands back imageId through a caller-built ObjectParameter,
        /// which can be read right after the call. Unlike Mob_UploadImage, it takes no Id input.
        /// </summary>
        public virtual int Mob_SP_Save_PhotoGallery(byte[] image_Content, Nullable<int> towing_Id, string image_Type, ObjectParameter imageId)
        {
            var image_ContentParameter = image_Content != null ?
                new ObjectParameter("Image_Content", image_Content) :
                new ObjectParameter("Image_Content", typeof(byte[]));

            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            var image_TypeParameter = image_Type != null ?
                new ObjectParameter("Image_Type", image_Type) :
                new ObjectParameter("Image_Type", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_PhotoGallery", image_ContentParameter, towing_IdParameter, image_TypeParameter, imageId);
        }

        /// <summary>
        /// "TowingId" is written in Pascal case here, while Mob_Select_Towing_Release_Details uses
        /// "towingId". Each spelling is kept to match its own import.
        /// </summary>
        public virtual ObjectResult<Mob_SP_Get_DispatchTow_Result> Mob_SP_Get_DispatchTow(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_SP_Get_DispatchTow_Result>("Mob_SP_Get_DispatchTow", towingIdParameter);
        }

        /// <summary>
        /// A null cadLogId is sent as NULL. The returned rows must be read before the context is
        /// disposed, since ObjectResult reads lazily.
        /// </summary>
        public virtual ObjectResult<Mob_CAD_Get_CADResponse_Result> Mob_CAD_Get_CADResponse(Nullable<int> cadLogId)
        {
            var cadLogIdParameter = cadLogId.HasValue ?
                new ObjectParameter("CadLogId", cadLogId) :
                new ObjectParameter("CadLogId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_CAD_Get_CADResponse_Result>("Mob_CAD_Get_CADResponse", cadLogIdParameter);
        }

        /// <summary>
        /// Rows come back as Mob_Select_Rates_DC_Result for one Towing_Id. As with every
        /// ObjectResult here, enumerate them once or copy them into a list.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Rates_DC_Result> Mob_Select_Rates_DC(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Rates_DC_Result>("Mob_Select_Rates_DC", towing_IdParameter);
        }

        /// <summary>
        /// Like FI_Units, this takes no procedure arguments, so ExecuteFunction is called with just
        /// the import name.
        /// </summary>
        public virtual ObjectResult<MOB_Select_Storage_Status_Result> MOB_Select_Storage_Status()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MOB_Select_Storage_Status_Result>("MOB_Select_Storage_Status");
        }

        /// <summary>
        /// Wraps Towing_Id the same way as Mob_Select_Rates_DC; a null id reaches the procedure as
        /// NULL.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Towing_Auction_Details_Result> Mob_Select_Towing_Auction_Details(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Towing_Auction_Details_Result>("Mob_Select_Towing_Auction_Details", towing_IdParameter);
        }

        public virtual ObjectResult<Mob_Select_Towing_Release_Details_Result> Mob_Select_Towing_Release_Details(Nullable<int> towingId)
        {
            // The parameter string here is "towingId" in camel case, which must match this
            // import's own spelling.
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("towingId", towingId) :
                new ObjectParameter("towingId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Towing_Release_Details_Result>("Mob_Select_Towing_Release_Details", towingIdParameter);
        }
    }
}
