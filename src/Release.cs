/*
 * Defines data shapes for a release. Release carries a list of fees, ReleasePaymentDetail carries
 * a list of payments, and ReleasePaymentDetailGet repeats ReleasePaymentDetail and adds a receipt
 * number. None of these types has behavior. Each list property starts null until a caller assigns
 * it, so code that iterates one must check for null first.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace RalbeRen
{
    public class Release
    {
        public List<ReleaseFee> ReleaseFeeStruct { get; set; }
        public int Towing_Id { get; set; }
        /// <summary>
        /// Nullable, so a release with no vehicle type holds null rather than 0.
        /// </summary>
        public Nullable<int> Vehicle_Type_Id { get; set; }
        public string Released_By { get; set; }
        public string Vehicle_Released_Date { get; set; }
        public string Vehicle_Released_Time { get; set; }
        public string Released_To { get; set; }
        public string Owner_First_Name { get; set; }
        public string Address1 { get; set; }
        public string Id_num { get; set; }
        public Nullable<int> Id_State { get; set; }
        public string City_Name { get; set; }
        public string Zip { get; set; }
        public string Release_Phone_Num { get; set; }
        /// <summary>
        /// State is a string here, while ReleasePaymentDetail holds State as an int.
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// PayeeType is a string here but an int in PaymentDetail, so moving a value between them
        /// needs a conversion.
        /// </summary>
        public string PayeeType { get; set; }
        public string PayeeName { get; set; }
    }
   
    /// <summary>
    /// Has the same property names and types as Mob_Select_Rates_DC_Result, so changing one shape
    /// may need the same change in the other.
    /// </summary>
    public class ReleaseFee
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        /// <summary>
        /// Rate is decimal, while Amount, Tax and Total are double, so mixing them needs an
        /// explicit cast. A null operand makes the lifted result null.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }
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

    /// <summary>
    /// Every id here is a non-nullable int, so an unset id reads as 0; only PaymentAmount can be
    /// null.
    /// </summary>
    public class PaymentDetail
    {
        public int PaymentId { get; set; }
        public int TowingId { get; set; }

        public int PayeeType { get; set; }
        public int PayeeId { get; set; }
        public string OtherPayee { get; set; }

        public int PaymentTypeId { get; set; }
        public System.Nullable<double> PaymentAmount { get; set; }
        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Has the same members as ReleasePaymentDetailGet except ReceiptNo.
    /// </summary>
    public class ReleasePaymentDetail
    {
        public List<PaymentDetail> PaymentStruct { get; set; }

        public int TowingId { get; set; }
        public string ReleasedBy { get; set; }
        public string ReleasedDate { get; set; }
        public string ReleasedTime { get; set; }
        public string ReleasedTo { get; set; }
        public string OwnerFirstName { get; set; }
        public int OwnerId { get; set; }
        public string Address1 { get; set; }
        public string DLNumber { get; set; }
        public string CityName { get; set; }
        public string Zip { get; set; }
        public string ReleasePhoneNum { get; set; }
        public int State { get; set; }
        /// <summary>
        /// Null when no signature bytes are set.
        /// </summary>
        public byte[] ReleaseSignature { get; set; }
        public string ActionTaken { get; set; }
    }

    /// <summary>
    /// Adds ReceiptNo to the members of ReleasePaymentDetail. The two types share no base class, so
    /// a member added to one does not appear in the other.
    /// </summary>
    public class ReleasePaymentDetailGet
    {
        public List<PaymentDetail> PaymentStruct { get; set; }

        public int TowingId { get; set; }
        public string ReleasedBy { get; set; }
        public string ReleasedDate { get; set; }
        public string ReleasedTime { get; set; }
        public string ReleasedTo { get; set; }
        public string OwnerFirstName { get; set; }
        public int OwnerId { get; set; }
        public string Address1 { get; set; }
        public string DLNumber { get; set; }
        public string CityName { get; set; }
        public string Zip { get; set; }
        public string ReleasePhoneNum { get; set; }
        public int State { get; set; }
        public byte[] ReleaseSignature { get; set; }
        public string ActionTaken { get; set; }
        public string ReceiptNo { get; set; }
    }
}
