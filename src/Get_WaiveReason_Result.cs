/*
 * Holds one waive reason: an id and a description, plus nullable fields for creator, modifier,
 * their dates and an active flag.
 */
namespace RalbeRen
{
    using System;
    
    public class Get_WaiveReason_Result
    {
        public int WaiveReason_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        public Nullable<bool> Is_Active { get; set; }
    }
}
