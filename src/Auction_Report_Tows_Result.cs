/*
 * Plain data holder for one tow report row. The two ids are nullable ints, so an absent value
 * stays null rather than becoming zero. Every other field, charges and dates included, is kept as
 * a string.
 */
using System;

namespace RalbeRen
{
    public class Auction_Report_Tows_Result
    {
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Storage_Status_Id { get; set; }
        public string REF_NUM { get; set; }
        public string Stock_Num { get; set; }
        public string Tow { get; set; }
        public string Vin_Num { get; set; }
        public string Plate_Num { get; set; }
        public string Lic_State { get; set; }
        public string Year { get; set; }        
        public string Make { get; set; }
        public string Make_Model { get; set; }
        public string Color { get; set; }
        public string Total_Charges { get; set; }
        public string Vehicle_Towed_Date { get; set; }
        public string Notification_Date { get; set; }
        public string Ten_Day_Report_Date { get; set; }
    }
}
