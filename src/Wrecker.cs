namespace RalbeRen
{
    public partial class Wrecker
    {
    }
}
