/*
 * Pairs a storage section's integer identifier with its display name.
 */
namespace RalbeRen
{
    public partial class StorageSection
    {
        public int Section_Id { get; set; }
        public string Section_Name { get; set; }
    }
}
