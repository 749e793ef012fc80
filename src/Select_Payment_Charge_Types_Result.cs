/*
 * Pairs an integer payment type identifier with its description text.
 */
namespace RalbeRen
{
    public partial class Select_Payment_Charge_Types_Result
    {
        public int Payment_Type_Id { get; set; }
        public string Payment_Desc { get; set; }
    }
}
