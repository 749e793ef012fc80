/*
 * Holds one charge line. It carries rate, quantity, amount, tax and total, the waive amount with
 * its category and reason, the exact amount, modifier data, and the charge and actual ids with a
 * deleted flag.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_Select_Rates_DC_Result
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        /// <summary>
        /// Rate is decimal, while Amount, Tax and Total are double, so arithmetic that mixes them
        /// needs an explicit cast.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }
        /// <summary>
        /// Quantity is a string and must be parsed before it can be multiplied by Rate.
        /// </summary>
        public string Quantity { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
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
