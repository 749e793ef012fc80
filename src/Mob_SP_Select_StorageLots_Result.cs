/*
 * Pairs a numeric storage lot id with its location name.
 */
namespace RalbeRen
{
    public class Mob_SP_Select_StorageLots_Result
    {
        public int Storage_Id { get; set; }
        public string Location_Name { get; set; }
    }
}
