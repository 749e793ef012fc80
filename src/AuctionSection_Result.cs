/*
 * Plain data holder pairing a section's id and name with a towing id and a storage id.
 */
namespace RalbeRen
{
    public class AuctionSection_Result
    {
        public int Section_Id { get; set; }
        public string Section_Name { get; set; }
        public int Towing_Id { get; set; }
        public int Storage_Id { get; set; }
    }
}
