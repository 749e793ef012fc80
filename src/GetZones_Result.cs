/*
 * Pairs a numeric zone id with its zone name text.
 */
namespace RalbeRen
{
    public class GetZones_Result
    {
        public int ZoneId { get; set; }
        public string ZoneName { get; set; }
    }
}
