/*
 * Holds one control's permission row: an optional permission id, the control's id, description,
 * type and name, and a required view-or-hide bool.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_User_Controls_List_Result
    {
        public Nullable<int> per_id { get; set; }
        public int control_id { get; set; }
        public string Description { get; set; }
        public bool view_hide { get; set; }
        public string Control_Type { get; set; }
        public string Control_Name { get; set; }
    }
}
