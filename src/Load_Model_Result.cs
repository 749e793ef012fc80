/*
 * Holds one model, tied to a make by the required Make_Id. It has a code, a description, nullable
 * client and vendor model ids, and creator and modifier fields with string dates.
 */
namespace RalbeRen
{
    using System;
    
    public class Load_Model_Result
    {
        public int Model_Id { get; set; }
        public int Make_Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public Nullable<int> Client_Model_Id { get; set; }
        public Nullable<int> Vendor_Model_Id { get; set; }
        public string Created_Date { get; set; }
        public string Modified_Date { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<int> Modified_By { get; set; }
    }
}
