/*
 * Holds a unit's integer id and name, with nullable created and modified audit fields and a
 * nullable delete flag.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_units_Result
    {
        public int Unit_id { get; set; }
        public string Unit_Name { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        public Nullable<bool> Delete_Flag { get; set; }
    }
}
