namespace RalbeRen
{
    using System;
    
    /// <summary>
    /// Holds one lot row: required row and section ids, the row name and a nullable towing id.
    /// </summary>
    public class Mob_Select_Storage_Lot_Row_Result
    {
        public int Row_Id { get; set; }
        public string Row_Name { get; set; }
        public int Section_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
    }
}
