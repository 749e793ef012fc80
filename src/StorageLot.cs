/*
 * Pairs a storage lot's integer identifier with its location name.
 */
namespace RalbeRen
{
    public partial class StorageLot
    {
        public int Storage_Id { get; set; }
        public string Location_Name { get; set; }
    }
}
