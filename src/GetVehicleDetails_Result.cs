/*
 * Holds three text values: towed street name, Is_Blocked and Hold_Released.
 */
namespace RalbeRen
{
    public class GetVehicleDetails_Result
    {
        public string towed_Street_name { get; set; }
        public string Is_Blocked { get; set; }
        public string Hold_Released { get; set; }
    }
}
