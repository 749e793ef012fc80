/*
 * Holds one state's int id and name, with no logic.
 */
namespace RalbeRen
{
    public partial class TowStates
    {
        public int State_Id { get; set; }
        public string State_Name { get; set; }
    }
}
