/*
 * Holds one charge line for a tow with the same leading fields as Select_Rates1_Result. It lacks
 * the integer quantity and the actual amount, subtotal and tax amount fields.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_Rates_DC_Result
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public string Quantity { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
        /// <summary>
        /// Total is a nullable double here, while Select_Rates1_Result holds it as a decimal.
        /// </summary>
        public Nullable<double> Total { get; set; }
        public int Actual_Id { get; set; }
        public Nullable<decimal> Waive_Amount { get; set; }
        public Nullable<decimal> Exact_Amount { get; set; }
        public Nullable<int> Waive_Category { get; set; }
        public string Waive_Reason { get; set; }
        public string Modified_By { get; set; }
        public string Modified_Date { get; set; }
        public int Charge_Id { get; set; }
        public Nullable<bool> Is_Deleted { get; set; }
        public string Other_WaiveReason { get; set; }
    }
}
