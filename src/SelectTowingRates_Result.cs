/*
 * Holds one charge line: description, rate, quantity, amount, tax and waiver. Quantity is text,
 * Rate and Amount are nullable decimals, and Tax is a nullable double.
 */
namespace RalbeRen
{
    using System;
    
    public partial class SelectTowingRates_Result
    {
        public string Description { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public string Quantity { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
        public Nullable<decimal> Waive_Amount { get; set; }
        public string Waive_Reason { get; set; }
        public string Other_WaiveReason { get; set; }
    }
}
