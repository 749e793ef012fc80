/*
 * Links a required damage-noted record id to nullable towing, damage and part ids.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_Select_Damages_Details_Result
    {
        public int DamageNotedId { get; set; }
        public Nullable<int> TowingId { get; set; }
        public Nullable<int> DamageId { get; set; }
        public Nullable<int> PartId { get; set; }
    }
}
