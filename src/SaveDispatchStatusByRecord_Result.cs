/*
 * Holds one status entry: its integer id and description, a nullable delete flag, and nullable
 * creator and modifier ids with their timestamps.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SaveDispatchStatusByRecord_Result
    {
        public int StatusId { get; set; }
        public string Description { get; set; }
        public Nullable<bool> DeleteFlag { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
