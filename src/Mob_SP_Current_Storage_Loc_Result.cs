/*
 * Names a current storage location as four strings: lot, section, row and space.
 */
namespace RalbeRen
{
    public class Mob_SP_Current_Storage_Loc_Result
    {
        public string StorageLot { get; set; }
        public string Section { get; set; }
        public string Row { get; set; }
        public string Space { get; set; }
    }
}
