/*
 * Holds one release record: towing and vehicle type ids, release date and time, owner and
 * released-to names, ID number and state, address, releaser, phone, state code, owner id, an
 * image, payee data and receipt number.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_Select_Towing_Release_Details_Result
    {
        public int Towing_Id { get; set; }
        public Nullable<int> Vehicle_Type_Id { get; set; }
        public string Vehicle_Released_Date { get; set; }
        public string Vehicle_Released_Time { get; set; }
        public string Owner_First_Name { get; set; }
        public string Released_To { get; set; }
        public string Id_num { get; set; }
        /// <summary>
        /// Id_State is a nullable int id, held separately from the state_Code text.
        /// </summary>
        public Nullable<int> Id_State { get; set; }
        public string Address1 { get; set; }
        public string Zip { get; set; }
        public string Released_By { get; set; }
        public string City_Name { get; set; }
        public string Release_Phone_Num { get; set; }
        public string state_Code { get; set; }
        public Nullable<int> Owner_Id { get; set; }
        /// <summary>
        /// TowImage is a byte array and stays null when no image is set.
        /// </summary>
        public byte[] TowImage { get; set; }
        public string PayeeType { get; set; }
        public string PayeeName { get; set; }
        public string ReceiptNo { get; set; }
    }
}
