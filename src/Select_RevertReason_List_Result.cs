/*
 * Holds a revert reason's integer id and description, with nullable audit fields and a nullable
 * active flag in which null differs from false.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_RevertReason_List_Result
    {
        public int Reason_Id { get; set; }
        public string Reason_Desc { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        public Nullable<bool> Is_Active { get; set; }
    }
}
