/*
 * Holds tow search criteria: tag, VIN, TCN and tow date, all as strings, with the date left
 * unparsed.
 */
namespace RalbeRen.Models
{
    public class SearchParam
    {
        public string TAG { get; set; }
        public string VIN { get; set; }
        public string TCN { get; set; }
        public string TowDate { get; set; }

        public SearchParam(string tag, string vin, string tcn, string tow_date)
        {
            TAG = tag;
            VIN = vin;
            TCN = tcn;
            TowDate = tow_date;
        }
    }
}
