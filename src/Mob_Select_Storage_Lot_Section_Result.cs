namespace RalbeRen
{
    using System;
    
    /// <summary>
    /// Holds one lot section: required section and storage ids, the section name and a nullable
    /// towing id.
    /// </summary>
    public class Mob_Select_Storage_Lot_Section_Result
    {
        public int Section_Id { get; set; }
        public string Section_Name { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public int Storage_Id { get; set; }
    }
}
