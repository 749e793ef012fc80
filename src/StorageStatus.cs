/*
 * Pairs a storage status's integer identifier with its description text.
 */
namespace RalbeRen
{
    public partial class StorageStatus
    {
        public int Status_Id { get; set; }
        public string Description { get; set; }
    }
}
