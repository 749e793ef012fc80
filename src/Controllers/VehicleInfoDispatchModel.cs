/*
 * Holds the vehicle details posted to SaveVehicleInfoDispatch, which passes them field by field,
 * with the record number, to its save procedure. OtherMake and OtherModel sit beside Make and
 * Model, and Year may be null.
 */
using System;
namespace RalbeRen.Controllers
{
    public class VehicleInfoDispatchModel
    {
        public string RecordNum { get; set; }
        public string LicensePlate { get; set; }
        public string Vin { get; set; }
        public string State { get; set; }
        public string Make { get; set; }
        public string OtherMake { get; set; }
        public string Model { get; set; }
        public string OtherModel { get; set; }
        public Nullable<int> Year { get; set; }
        public string TopColor { get; set; }
        public string SecondColor { get; set; }
        public string TowCompany { get; set; }
    }
}
