/*
 * Pairs an integer color identifier with its description text.
 */
namespace RalbeRen
{
    public partial class Select_Color_Result
    {
        public int Color_Id { get; set; }
        public string Description { get; set; }
    }
}
