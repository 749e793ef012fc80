/*
 * Plain data holders for a tow record and a short response. TowModuleTow keeps every field as a
 * string, dates and GPS positions included, so no parsing or checking happens here. Its ToString
 * writes all fields as "Name: value" pairs separated by commas, in declaration order. MessageResp
 * and MessageResp2 have the same three members: a response text, an integer code and a TCN.
 */
namespace RalbeRen.Controllers{
public class TowModuleTow
    {
 public string TCN { get; set; }

        public string Id { get; set; }

        public string TowEventType { get; set; }

        public string TowType { get; set; }

        public string TowTruckId { get; set; }

        public string DriverNum { get; set; }

        public string UnitNum { get; set; }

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

        public string TowFromLocationGPS { get; set; }

        public string TowTruckType { get; set; }

        public string TowTruckOperatorName { get; set; }

        public string TowCompany { get; set; }

        public string TowCompanyAddr { get; set; }

        public string TowToLocation { get; set; }

        public string TowToLocationGPS { get; set; }

        public string ArrivalOnSceneDateTime { get; set; }

        public string DepartureFromSceneDateTime { get; set; }

        public string TowToDateTime { get; set; }

        public string Notes { get; set; }

        public string CreateDateTime { get; set; }


        /// <summary>
        /// A null property adds nothing after its label, so a null VIN gives "VIN: , LicensePlate:
        /// ..." in the output.
        /// </summary>
        public override string ToString()
        {
            return "TCN: " + TCN +
                ", Id: " + Id +
                ", TowEventType: " + TowEventType +
                 ", TowType: " + TowType +
                 ", TowTruckId: " + TowTruckId +
                 ", DriverNum: " + DriverNum +
                 ", UnitNum: " + UnitNum +
                 ", TicketNum: " + TicketNum +
                 ", ViolationDesc: " + ViolationDesc +
                 ", TowEventComments: " + TowEventComments +
                 ", TowReason: " + TowReason +
                 ", VIN: " + VIN +
                 ", LicensePlate: " + LicensePlate +
                 ", LicensePlateState: " + LicensePlateState +
                 ", Make: " + Make +
                 ", Color: " + Color +
                 ", Model: " + Model +
                 ", Year: " + Year +
                 ", TowFromLocation: " + TowFromLocation +
                 ", TowFromLocationGPS: " + TowFromLocationGPS +
                 ", TowTruckType: " + TowTruckType +
                 ", TowTruckOperatorName: " + TowTruckOperatorName +
                 ", TowCompany: " + TowCompany +
                 ", TowCompanyAddr: " + TowCompanyAddr +
                 ", TowToLocation: " + TowToLocation +
                 ", TowToLocationGPS: " + TowToLocationGPS +
                 ", ArrivalOnSceneDateTime: " + ArrivalOnSceneDateTime +
                 ", DepartureFromSceneDateTime: " + DepartureFromSceneDateTime +
                 ", TowToDateTime: " + TowToDateTime +
                 ", Notes: " + Notes +
                 ", CreateDateTime: " + CreateDateTime; 
        }
    }
    public class MessageResp
    {
        public string response { get; set; }
        public int code { get; set; }
        public string TCN { get; set; }
    }
    /// <summary>
    /// Has the same members as MessageResp but is a separate type, so one cannot be assigned to the
    /// other without copying the three values.
    /// </summary>
    public class MessageResp2
    {
        public string response { get; set; }
        public int code { get; set; }
        public string TCN { get; set; }
    }
}
