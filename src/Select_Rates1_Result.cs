/*
 * Holds one charge line for a tow: rate, quantity, amount, tax and total, with waiver amount,
 * category and reason, audit text and a deleted flag.
 */
namespace RalbeRen
{
    using System;
    
    public partial class Select_Rates1_Result
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        public Nullable<decimal> Rate { get; set; }
        /// <summary>
        /// Quantity appears both as text here and as the nullable integer Quantity_Int further
        /// down.
        /// </summary>
        public string Quantity { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
        /// <summary>
        /// Total is a decimal here but a double in Select_Rates_DC_Result.
        /// </summary>
        public Nullable<decimal> Total { get; set; }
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
        public Nullable<int> Quantity_Int { get; set; }
        /// <summary>
        /// ActualAmount, ActualSubtotal and TaxAmount are separate nullable decimals, and none of
        /// them is computed here.
        /// </summary>
        public Nullable<decimal> ActualAmount { get; set; }
        public Nullable<decimal> ActualSubtotal { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
    }
}
