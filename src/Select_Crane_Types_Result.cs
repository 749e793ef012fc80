/*
 * Holds a crane type's integer id and description, with nullable created and modified audit fields
 * and a nullable delete flag.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_Crane_Types_Result
    {
        public int Crane_Type_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        public Nullable<bool> Delete_Flag { get; set; }
    }
}
