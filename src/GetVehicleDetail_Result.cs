/*
 * Holds one vehicle's detail record. It carries VIN, plate and license month and year, make,
 * model, year and state code. It also has hold data with its reason, division and date, a fee
 * amount, the driver name, and received, notification and auction dates.
 */
namespace RalbeRen
{
    public class GetVehicleDetail_Result
    {
        public string Vehicle_vinnum { get; set; }
        public string License_plateNum { get; set; }
        public string License_Year { get; set; }
        public string License_Month { get; set; }
        public string Year_Of_Make { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string State_Code { get; set; }
        public string Hold { get; set; }
        public string HoldReason { get; set; }
        public string Division { get; set; }
        public string Hold_Date { get; set; }
        /// <summary>
        /// Fees is a non-nullable decimal, so an unset value reads as 0, while every unset string
        /// field reads as null.
        /// </summary>
        public decimal Fees { get; set; }
        public string VehicleDriverName { get; set; }
        /// <summary>
        /// Received date, received time and the combined date-time are three independent strings;
        /// nothing here keeps them consistent.
        /// </summary>
        public string Vehicle_Received_Date { get; set; }
        public string Vehicle_Received_Time { get; set; }
        public string Received_Date_Time { get; set; }
        public string Notification_Date { get; set; }
        public string Auction_Date { get; set; }
    }
}
