/*
 * Links a required permission id to optional page and control ids and a nullable view-or-hide
 * flag.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_control_data_Result
    {
        public int Per_Id { get; set; }
        public Nullable<int> Page_Id { get; set; }
        public Nullable<int> Control_Id { get; set; }
        public Nullable<bool> View_Hide { get; set; }
    }
}
