namespace RalbeRen
{
    using System;
    
    /// <summary>
    /// Holds one lot space: required space and row ids, the space name and a nullable towing id.
    /// </summary>
    public class Mob_Select_Storage_Lot_Space_Result
    {
        public int Space_Id { get; set; }
        public string Space_Name { get; set; }
        public int Row_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
    }
}
