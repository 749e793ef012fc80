/*
 * Holds one scheduled auction vehicle: a required towing id plus sale number, TCN, VIN, tag,
 * state, year, make, model and color, all as strings.
 */
namespace RalbeRen
{
    public class Mob_Select_Auction_Schedule_Result
    {
        public int TOWING_ID { get; set; }
        public string SaleNum { get; set; }
        public string TCN { get; set; }
        public string Vin { get; set; }
        public string Tag { get; set; }
        public string State { get; set; }
        public string YEAR { get; set; }
        public string MAKE { get; set; }
        public string Model { get; set; }
        public string COLOR { get; set; }
    }
}
