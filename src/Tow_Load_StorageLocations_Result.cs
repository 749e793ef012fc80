namespace RalbeRen
{
    public partial class Tow_Load_StorageLocations_Result
    {
    }
}
