/*
 * Holds one towing reason: an id, a description, a nullable tow type id, and TowModuleCode and
 * CADReason text.
 */
namespace RalbeRen
{
    using System;
    
    public class Load_TowingReason_Result
    {
        public int Towing_Reason_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Tow_Type_Id { get; set; }
        public string TowModuleCode { get; set; }
        public string CADReason { get; set; }
    }
}
