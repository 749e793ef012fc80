/*
 * Holds one vehicle record reply: plate, VIN, license year and month, vehicle description, and
 * owner and lien names with two address lines each, all as text.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SaveDMVRequest1_Result
    {
        public string LicensePlate { get; set; }
        public string Vin { get; set; }
        public string LicenseYear { get; set; }
        public string LicenseMonth { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string OwnerName { get; set; }
        public string OwnerAddress1 { get; set; }
        public string OwnerAddress2 { get; set; }
        public string LienName { get; set; }
        public string LienAddress1 { get; set; }
        public string LienAddress2 { get; set; }
        /// <summary>
        /// The numeric make, model, body color and style ids are nullable, so text fields above may
        /// have no matching id.
        /// </summary>
        public Nullable<int> MakeId { get; set; }
        public Nullable<int> ModelId { get; set; }
        public Nullable<int> Veh_Body_Color { get; set; }
        public Nullable<int> StyleId { get; set; }
    }
}
