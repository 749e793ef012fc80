/*
 * Holds one charge line for a tow: rate, quantity, amount, tax, total, waived and exact amounts,
 * admin fees and waive reasons, plus the ids of the tow, the charge and the modifying user.
 */
namespace RalbeRen.Models
{
    public class Rates
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        /// <summary>
        /// Money fields are nullable decimals, so a missing value stays null rather than becoming
        /// zero; Quantity is held as text.
        /// </summary>
        public decimal? Rate { get; set; }
        public string Quantity { get; set; }
        public decimal? Amount { get; set; }
        public decimal? Tax { get; set; }
        public decimal? Total { get; set; }
        public int Actual_Id { get; set; }
        public decimal? Waive_Amount { get; set; }
        public decimal? Exact_Amount { get; set; }
        public decimal? Admin_Fees { get; set; }
        public string Waive_Reason { get; set; }
        public int Modified_By { get; set; }
        public int Charge_Id { get; set; }
        public bool? Is_Deleted { get; set; }
        public string Other_WaiveReason { get; set; }

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="description"></param>
        /// <param name="rate"></param>
        /// <param name="quantity"></param>
        /// <param name="amount"></param>
        /// <param name="tax"></param>
        /// <param name="total"></param>
        /// <param name="actual_Id"></param>
        /// <param name="waive_Amount"></param>
        /// <param name="exact_Amount"></param>
        /// <param name="waive_Reason"></param>
        /// <param name="modified_By"></param>
        public Rates(string description, int towing_Id, decimal? rate, string quantity, decimal? amount, decimal? tax, decimal? total, int actual_Id, decimal? waive_Amount, decimal? exact_Amount, string waive_Reason, int modified_By, string modified_Date, int charge_Id, bool? is_Deleted, string other_WaiveReason)
        {
            // The constructor sets every property except Admin_Fees, which stays null until
            // assigned. With no parameterless constructor, callers must pass every argument in
            // order, and adjacent decimal? or int parameters can be swapped without a compile
            // error.
            Description = description;
            Towing_Id = towing_Id;
            Rate = rate;
            Quantity = quantity;
            Amount = amount;
            Tax = tax;
            Total = total;
            Actual_Id = actual_Id;
            Waive_Amount = waive_Amount;
            Exact_Amount = exact_Amount;
            Waive_Reason = waive_Reason;
            Modified_By = modified_By;
            Charge_Id = charge_Id;
            Is_Deleted = is_Deleted;
            Other_WaiveReason = other_WaiveReason;
        }
        #endregion Constructor

    }
}
