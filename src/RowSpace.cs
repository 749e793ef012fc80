/*
 * Pairs an integer space identifier with the space's display name.
 */
namespace RalbeRen
{
    public partial class RowSpace
    {
        public int Space_Id { get; set; }
        public string Space_Name { get; set; }
    }
}
