/*
 * Holds one make: an id, a description and a code, nullable vendor and client ids, and creator and
 * modifier ids, with the created and modified dates kept as strings.
 */
namespace RalbeRen
{
    using System;
    
    public class Load_Make_Result
    {
        public int Make_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Vendor_Id { get; set; }
        public Nullable<int> Client_Id { get; set; }
        public string Code { get; set; }
        public string Created_Date { get; set; }
        public string Modified_Date { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<int> Modified_By { get; set; }
    }
}
