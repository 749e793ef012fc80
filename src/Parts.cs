/*
 * Pairs an integer part identifier with its description text.
 */
namespace RalbeRen
{
    public partial class Parts
    {
        public int PartId { get; set; }
        public string Description { get; set; }
    }
}
