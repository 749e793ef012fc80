/*
 * Exposes stored procedures behind this context as typed C# methods: two return dispatch rows, two
 * return wrecker rows, and two save a wrecker record. Each method turns its arguments into named
 * ObjectParameter instances and hands them to ExecuteFunction on the ObjectContext underneath this
 * DbContext. An argument that is null becomes a typed parameter with no value. The methods share
 * no state beyond the context and its connection, and none needs another to be called first. Each
 * pair has the same signature and parameter set and differs only in the function name string it
 * executes.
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
        /// Runs the SP_Select_Dispatch function import and returns its rows as
        /// SP_Select_Dispatch_Result objects. ExecuteFunction runs the query when this method is
        /// called, but the returned ObjectResult can be enumerated only once, so callers that need
        /// the rows twice should copy them into a list first. Both arguments are optional. For
        /// example, dispatch_Id 5 with user_Id null sends Dispatch_Id = 5 and a User_Id of type int
        /// that carries no value.
        /// </summary>
        public virtual ObjectResult<SP_Select_Dispatch_Result> SP_Select_Dispatch(Nullable<int> dispatch_Id, Nullable<int> user_Id)
        {
            // Passing typeof(int) instead of a value still declares the parameter and its type.
            // The procedure then receives a database null rather than losing the parameter. The
            // name string has to match the function import parameter name exactly.
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            // Same rule as Dispatch_Id: a missing user id reaches the procedure as a typed null,
            // not as zero.
            var user_IdParameter = user_Id.HasValue ?
                new ObjectParameter("User_Id", user_Id) :
                new ObjectParameter("User_Id", typeof(int));
    
            // The cast reaches the ObjectContext behind this DbContext, because DbContext itself
            // offers no ExecuteFunction. The generic overload maps each returned row onto
            // SP_Select_Dispatch_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_Select_Dispatch_Result>("SP_Select_Dispatch", dispatch_IdParameter, user_IdParameter);
        }
    
        /// <summary>
        /// Takes the same parameters and returns the same result type as SP_Select_Dispatch, but
        /// executes the function import named FI_SP_Select_Dispatch. Callers of either method get
        /// the same SP_Select_Dispatch_Result shape.
        /// </summary>
        public virtual ObjectResult<SP_Select_Dispatch_Result> FI_SP_Select_Dispatch(Nullable<int> dispatch_Id, Nullable<int> user_Id)
        {
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var user_IdParameter = user_Id.HasValue ?
                new ObjectParameter("User_Id", user_Id) :
                new ObjectParameter("User_Id", typeof(int));
    
            // The function name is the only difference from the method above. Both methods map
            // onto SP_Select_Dispatch_Result, so that type's properties have to fit the columns
            // each of the two procedures returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_Select_Dispatch_Result>("FI_SP_Select_Dispatch", dispatch_IdParameter, user_IdParameter);
        }
    
        /// <summary>
        /// Runs Load_Wrecker with one optional flag and returns rows as Load_Wrecker_Result
        /// objects. As with the dispatch queries, the returned ObjectResult can be enumerated only
        /// once.
        /// </summary>
        public virtual ObjectResult<Load_Wrecker_Result> Load_Wrecker(Nullable<bool> isOnlyActive)
        {
            // true or false is sent as given. null is sent as a typed bool parameter with no
            // value, so the procedure alone decides what an absent flag means.
            var isOnlyActiveParameter = isOnlyActive.HasValue ?
                new ObjectParameter("isOnlyActive", isOnlyActive) :
                new ObjectParameter("isOnlyActive", typeof(bool));
    
            // The rows are turned into Load_Wrecker_Result objects as the caller enumerates the
            // ObjectResult.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Wrecker_Result>("Load_Wrecker", isOnlyActiveParameter);
        }
    
        /// <summary>
        /// Identical to Load_Wrecker except that it executes FI_Load_Wrecker. Both methods share
        /// Load_Wrecker_Result, so its properties have to fit the columns each procedure returns.
        /// </summary>
        public virtual ObjectResult<Load_Wrecker_Result> FI_Load_Wrecker(Nullable<bool> isOnlyActive)
        {
            var isOnlyActiveParameter = isOnlyActive.HasValue ?
                new ObjectParameter("isOnlyActive", isOnlyActive) :
                new ObjectParameter("isOnlyActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Wrecker_Result>("FI_Load_Wrecker", isOnlyActiveParameter);
        }
    
        /// <summary>
        /// Sends a full wrecker record to Mob_SP_Save_Wrecker as twenty-four value parameters plus
        /// the caller-supplied wid parameter. Every nullable int and string argument follows the
        /// same rule: a field left null reaches the procedure as a typed null. The int returned is
        /// what the non-generic ExecuteFunction reports, the number of rows affected, not an id.
        /// Any value the procedure writes to wid is read from that ObjectParameter after the call
        /// returns.
        /// </summary>
        public virtual int Mob_SP_Save_Wrecker(Nullable<int> pWrecker_Id, string pWrecker_Name, string pASL_Num, string pASL_Expiry_Month, string pASL_Expirty_Year, string pTDLR, string pTDLR_Expiry_Month, string pTDLR_Expiry_Year, string pAddress1, string pAddress2, string pCity, Nullable<int> pState, string pZip, string pTelephone, string pFax, string pContact_Name, string pContact_Phone, string pEmail, string pWebsite, Nullable<int> pCreated_By, Nullable<int> pModified_By, Nullable<int> pAcceptance_Time, string pCode, Nullable<int> pNumberofUnits, ObjectParameter wid)
        {
            // A null pWrecker_Id is sent as a typed null int. How the procedure treats a null id
            // versus a given one is decided inside it, not here.
            var pWrecker_IdParameter = pWrecker_Id.HasValue ?
                new ObjectParameter("pWrecker_Id", pWrecker_Id) :
                new ObjectParameter("pWrecker_Id", typeof(int));
    
            // String arguments are tested only against null, so an empty string is sent as an
            // empty value and not as a database null.
            var pWrecker_NameParameter = pWrecker_Name != null ?
                new ObjectParameter("pWrecker_Name", pWrecker_Name) :
                new ObjectParameter("pWrecker_Name", typeof(string));
    
            var pASL_NumParameter = pASL_Num != null ?
                new ObjectParameter("pASL_Num", pASL_Num) :
                new ObjectParameter("pASL_Num", typeof(string));
    
            var pASL_Expiry_MonthParameter = pASL_Expiry_Month != null ?
                new ObjectParameter("pASL_Expiry_Month", pASL_Expiry_Month) :
                new ObjectParameter("pASL_Expiry_Month", typeof(string));
    
            // The parameter name pASL_Expirty_Year is sent exactly as spelled here, and the call
            // depends on it matching the function import's parameter name.
            var pASL_Expirty_YearParameter = pASL_Expirty_Year != null ?
                new ObjectParameter("pASL_Expirty_Year", pASL_Expirty_Year) :
                new ObjectParameter("pASL_Expirty_Year", typeof(string));
    
            var pTDLRParameter = pTDLR != null ?
                new ObjectParameter("pTDLR", pTDLR) :
                new ObjectParameter("pTDLR", typeof(string));
    
            var pTDLR_Expiry_MonthParameter = pTDLR_Expiry_Month != null ?
                new ObjectParameter("pTDLR_Expiry_Month", pTDLR_Expiry_Month) :
                new ObjectParameter("pTDLR_Expiry_Month", typeof(string));
    
            var pTDLR_Expiry_YearParameter = pTDLR_Expiry_Year != null ?
                new ObjectParameter("pTDLR_Expiry_Year", pTDLR_Expiry_Year) :
                new ObjectParameter("pTDLR_Expiry_Year", typeof(string));
    
            var pAddress1Parameter = pAddress1 != null ?
                new ObjectParameter("pAddress1", pAddress1) :
                new ObjectParameter("pAddress1", typeof(string));
    
            var pAddress2Parameter = pAddress2 != null ?
                new ObjectParameter("pAddress2", pAddress2) :
                new ObjectParameter("pAddress2", typeof(string));
    
            var pCityParameter = pCity != null ?
                new ObjectParameter("pCity", pCity) :
                new ObjectParameter("pCity", typeof(string));
    
            // pState is a nullable int rather than a string, so a null value is declared with
            // typeof(int) to keep the parameter's database type fixed.
            var pStateParameter = pState.HasValue ?
                new ObjectParameter("pState", pState) :
                new ObjectParameter("pState", typeof(int));
    
            var pZipParameter = pZip != null ?
                new ObjectParameter("pZip", pZip) :
                new ObjectParameter("pZip", typeof(string));
    
            var pTelephoneParameter = pTelephone != null ?
                new ObjectParameter("pTelephone", pTelephone) :
                new ObjectParameter("pTelephone", typeof(string));
    
            var pFaxParameter = pFax != null ?
                new ObjectParameter("pFax", pFax) :
                new ObjectParameter("pFax", typeof(string));
    
            var pContact_NameParameter = pContact_Name != null ?
                new ObjectParameter("pContact_Name", pContact_Name) :
                new ObjectParameter("pContact_Name", typeof(string));
    
            var pContact_PhoneParameter = pContact_Phone != null ?
                new ObjectParameter("pContact_Phone", pContact_Phone) :
                new ObjectParameter("pContact_Phone", typeof(string));
    
            var pEmailParameter = pEmail != null ?
                new ObjectParameter("pEmail", pEmail) :
                new ObjectParameter("pEmail", typeof(string));
    
            var pWebsiteParameter = pWebsite != null ?
                new ObjectParameter("pWebsite", pWebsite) :
                new ObjectParameter("pWebsite", typeof(string));
    
            // pCreated_By and pModified_By are passed through unchanged and are not filled in from
            // anywhere else in this method. Left null, they reach the procedure as typed nulls.
            var pCreated_ByParameter = pCreated_By.HasValue ?
                new ObjectParameter("pCreated_By", pCreated_By) :
                new ObjectParameter("pCreated_By", typeof(int));
    
            var pModified_ByParameter = pModified_By.HasValue ?
                new ObjectParameter("pModified_By", pModified_By) :
                new ObjectParameter("pModified_By", typeof(int));
    
            var pAcceptance_TimeParameter = pAcceptance_Time.HasValue ?
                new ObjectParameter("pAcceptance_Time", pAcceptance_Time) :
                new ObjectParameter("pAcceptance_Time", typeof(int));
    
            var pCodeParameter = pCode != null ?
                new ObjectParameter("pCode", pCode) :
                new ObjectParameter("pCode", typeof(string));
    
            // This is the last value parameter built here. wid follows it in the call untouched,
            // so that parameter's name, type and value come entirely from the caller that built
            // it.
            var pNumberofUnitsParameter = pNumberofUnits.HasValue ?
                new ObjectParameter("pNumberofUnits", pNumberofUnits) :
                new ObjectParameter("pNumberofUnits", typeof(int));
    
            // The non-generic ExecuteFunction overload maps no result type and returns an int
            // count. wid is passed as the caller created it, instead of being rebuilt like the
            // other parameters, so the caller keeps the same instance to read afterwards.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_Wrecker", pWrecker_IdParameter, pWrecker_NameParameter, pASL_NumParameter, pASL_Expiry_MonthParameter, pASL_Expirty_YearParameter, pTDLRParameter, pTDLR_Expiry_MonthParameter, pTDLR_Expiry_YearParameter, pAddress1Parameter, pAddress2Parameter, pCityParameter, pStateParameter, pZipParameter, pTelephoneParameter, pFaxParameter, pContact_NameParameter, pContact_PhoneParameter, pEmailParameter, pWebsiteParameter, pCreated_ByParameter, pModified_ByParameter, pAcceptance_TimeParameter, pCodeParameter, pNumberofUnitsParameter, wid);
        }
    
        /// <summary>
        /// Uses the same twenty-five parameters, null handling and return meaning as
        /// Mob_SP_Save_Wrecker, but executes FI_Save_Wrecker. The two methods build their parameter
        /// lists separately, so a change made to one list does not carry over to the other.
        /// </summary>
        public virtual int FI_Save_Wrecker(Nullable<int> pWrecker_Id, string pWrecker_Name, string pASL_Num, string pASL_Expiry_Month, string pASL_Expirty_Year, string pTDLR, string pTDLR_Expiry_Month, string pTDLR_Expiry_Year, string pAddress1, string pAddress2, string pCity, Nullable<int> pState, string pZip, string pTelephone, string pFax, string pContact_Name, string pContact_Phone, string pEmail, string pWebsite, Nullable<int> pCreated_By, Nullable<int> pModified_By, Nullable<int> pAcceptance_Time, string pCode, Nullable<int> pNumberofUnits, ObjectParameter wid)
        {
            var pWrecker_IdParameter = pWrecker_Id.HasValue ?
                new ObjectParameter("pWrecker_Id", pWrecker_Id) :
                new ObjectParameter("pWrecker_Id", typeof(int));
    
            var pWrecker_NameParameter = pWrecker_Name != null ?
                new ObjectParameter("pWrecker_Name", pWrecker_Name) :
                new ObjectParameter("pWrecker_Name", typeof(string));
    
            var pASL_NumParameter = pASL_Num != null ?
                new ObjectParameter("pASL_Num", pASL_Num) :
                new ObjectParameter("pASL_Num", typeof(string));
    
            var pASL_Expiry_MonthParameter = pASL_Expiry_Month != null ?
                new ObjectParameter("pASL_Expiry_Month", pASL_Expiry_Month) :
                new ObjectParameter("pASL_Expiry_Month", typeof(string));
    
            var pASL_Expirty_YearParameter = pASL_Expirty_Year != null ?
                new ObjectParameter("pASL_Expirty_Year", pASL_Expirty_Year) :
                new ObjectParameter("pASL_Expirty_Year", typeof(string));
    
            var pTDLRParameter = pTDLR != null ?
                new ObjectParameter("pTDLR", pTDLR) :
                new ObjectParameter("pTDLR", typeof(string));
    
            var pTDLR_Expiry_MonthParameter = pTDLR_Expiry_Month != null ?
                new ObjectParameter("pTDLR_Expiry_Month", pTDLR_Expiry_Month) :
                new ObjectParameter("pTDLR_Expiry_Month", typeof(string));
    
            var pTDLR_Expiry_YearParameter = pTDLR_Expiry_Year != null ?
                new ObjectParameter("pTDLR_Expiry_Year", pTDLR_Expiry_Year) :
                new ObjectParameter("pTDLR_Expiry_Year", typeof(string));
    
            var pAddress1Parameter = pAddress1 != null ?
                new ObjectParameter("pAddress1", pAddress1) :
                new ObjectParameter("pAddress1", typeof(string));
    
            var pAddress2Parameter = pAddress2 != null ?
                new ObjectParameter("pAddress2", pAddress2) :
                new ObjectParameter("pAddress2", typeof(string));
    
            var pCityParameter = pCity != null ?
                new ObjectParameter("pCity", pCity) :
                new ObjectParameter("pCity", typeof(string));
    
            var pStateParameter = pState.HasValue ?
                new ObjectParameter("pState", pState) :
                new ObjectParameter("pState", typeof(int));
    
            var pZipParameter = pZip != null ?
                new ObjectParameter("pZip", pZip) :
                new ObjectParameter("pZip", typeof(string));
    
            var pTelephoneParameter = pTelephone != null ?
                new ObjectParameter("pTelephone", pTelephone) :
                new ObjectParameter("pTelephone", typeof(string));
    
            var pFaxParameter = pFax != null ?
                new ObjectParameter("pFax", pFax) :
                new ObjectParameter("pFax", typeof(string));
    
            var pContact_NameParameter = pContact_Name != null ?
                new ObjectParameter("pContact_Name", pContact_Name) :
                new ObjectParameter("pContact_Name", typeof(string));
    
            var pContact_PhoneParameter = pContact_Phone != null ?
                new ObjectParameter("pContact_Phone", pContact_Phone) :
                new ObjectParameter("pContact_Phone", typeof(string));
    
            var pEmailParameter = pEmail != null ?
                new ObjectParameter("pEmail", pEmail) :
                new ObjectParameter("pEmail", typeof(string));
    
            var pWebsiteParameter = pWebsite != null ?
                new ObjectParameter("pWebsite", pWebsite) :
                new ObjectParameter("pWebsite", typeof(string));
    
            var pCreated_ByParameter = pCreated_By.HasValue ?
                new ObjectParameter("pCreated_By", pCreated_By) :
                new ObjectParameter("pCreated_By", typeof(int));
    
            var pModified_ByParameter = pModified_By.HasValue ?
                new ObjectParameter("pModified_By", pModified_By) :
                new ObjectParameter("pModified_By", typeof(int));
    
            var pAcceptance_TimeParameter = pAcceptance_Time.HasValue ?
                new ObjectParameter("pAcceptance_Time", pAcceptance_Time) :
                new ObjectParameter("pAcceptance_Time", typeof(int));
    
            var pCodeParameter = pCode != null ?
                new ObjectParameter("pCode", pCode) :
                new ObjectParameter("pCode", typeof(string));
    
            var pNumberofUnitsParameter = pNumberofUnits.HasValue ?
                new ObjectParameter("pNumberofUnits", pNumberofUnits) :
                new ObjectParameter("pNumberofUnits", typeof(int));
    
            // Returns the affected-row count from FI_Save_Wrecker. Any value the procedure writes
            // back can be read by the caller through the wid parameter it passed in.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_Save_Wrecker", pWrecker_IdParameter, pWrecker_NameParameter, pASL_NumParameter, pASL_Expiry_MonthParameter, pASL_Expirty_YearParameter, pTDLRParameter, pTDLR_Expiry_MonthParameter, pTDLR_Expiry_YearParameter, pAddress1Parameter, pAddress2Parameter, pCityParameter, pStateParameter, pZipParameter, pTelephoneParameter, pFaxParameter, pContact_NameParameter, pContact_PhoneParameter, pEmailParameter, pWebsiteParameter, pCreated_ByParameter, pModified_ByParameter, pAcceptance_TimeParameter, pCodeParameter, pNumberofUnitsParameter, wid);
        }
    
    }
}
