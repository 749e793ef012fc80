/*
 * Holds one logged tow event: an integer id, a nullable creation time, and strings for everything
 * else. These cover the event and tow type, truck and operator, ticket and violation, vehicle
 * identity, from and to locations, scene and tow times, notes, a result and a TCN.
 */
namespace RalbeRen
{
    using System;
    
    public partial class TowModuleDataLog
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string TowModuleDataId { get; set; }
        public string TowEventType { get; set; }
        public string TowType { get; set; }
        public string TowTruckId { get; set; }
        public string TicketNum { get; set; }
        public string ViolationDesc { get; set; }
        public string TowEventComments { get; set; }
        public string TowReason { get; set; }
        public string VIN { get; set; }
        public string LicensePlate { get; set; }
        public string LicensePlateState { get; set; }
        public string Make { get; set; }
        public string Color { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string TowFromLocation { get; set; }
        /// <summary>
        /// Each GPS position is a single string, not separate latitude and longitude fields as in
        /// TowDetail.
        /// </summary>
        public string TowFromLocationGPS { get; set; }
        public string TowTruckType { get; set; }
        public string TowTruckOperatorName { get; set; }
        public string TowCompany { get; set; }
        public string TowCompanyAddr { get; set; }
        public string TowToLocation { get; set; }
        public string TowToLocationGPS { get; set; }
        /// <summary>
        /// The scene and tow times are text with no format check, unlike the DateTime CreatedDate.
        /// </summary>
        public string ArrivalOnSceneDateTime { get; set; }
        public string DepartureFromSceneDateTime { get; set; }
        public string TowToDateTime { get; set; }
        public string Notes { get; set; }
        public string CreateDateTimeFromT { get; set; }
        public string Result { get; set; }
        public string TCN { get; set; }
    }
}
