/*
 * Carries VIN check data: make and model ids, the year as text, a message, TCN, VIN and license
 * plate.
 */
using System.Web;

namespace RalbeRen.Models
{
    public class Vin_Check
    {
        public int MakeId { get; set; }
        public int ModelId { get; set; }
        public string Year { get; set; }
        public string Message { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        public string LicPlate { get; set; }

        public Vin_Check(int make_id, int model_id, string year, string message, string tcn, string vin, string licplate)
        {
            // Make and model are numeric ids here, unlike the text Make and Model in the tow
            // classes.
            MakeId = make_id;
            ModelId = model_id;
            Year = year;
            Message = message;
            TCN = tcn;
            VIN = vin;
            LicPlate = licplate;
        }
    }


}
