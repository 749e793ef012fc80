/*
 * Plain data holder for one schedule row: integer towing and condition ids, and text fields for
 * the sale number, identifiers, plate, state, year, make, model and space name.
 */
namespace RalbeRen
{
    public class AuctionSchedule
    {

        public int TowingId { get; set; }
        public string SaleNum { get; set; }
        public string TCN { get; set; }
        public string Vin { get; set; }
        public string Tag { get; set; }
        public string State { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string SpaceName { get; set; }

        public int ConditionId { get; set; }
    }
}
