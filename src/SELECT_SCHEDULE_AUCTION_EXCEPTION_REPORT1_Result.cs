/*
 * Holds one row of an auction exception listing: a required tow id, an optional sale number, and
 * the vehicle's identity fields as strings.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1_Result
    {
        public int TOWING_ID { get; set; }
        public Nullable<int> SaleNum { get; set; }
        public string IMPOUND_NUM { get; set; }
        public string VIN_NUM { get; set; }
        public string PLATE_NUM { get; set; }
        public string LIC_STATE { get; set; }
        public string YEAR { get; set; }
        public string MAKE { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no count.
        /// </summary>
        public Nullable<int> TotalCount { get; set; }
    }
}
