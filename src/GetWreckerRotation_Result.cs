/*
 * Declares a type with no members, so its instances carry no data.
 */
namespace RalbeRen
{
    public class GetWreckerRotation_Result
    {
    }
}
