namespace RalbeRen
{
    public partial class Tow_Load_States_Result
    {
    }
}
