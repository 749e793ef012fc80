/*
 * Holds one dispatched tow. It carries TCN, tow date, tag, VIN, year and color, make and model ids
 * with their names, and the towed-from and tow-to text. It also holds the storage lot and its
 * optional section, row and space, status, comments, tow reason, and unit fields.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_SP_Get_DispatchTow_Result
    {
        public int Towing_Id { get; set; }
        public string TCN { get; set; }
        public string Tow_Date { get; set; }
        public string TAG { get; set; }
        public string VIN { get; set; }
        /// <summary>
        /// Make_Id and Model_Id are nullable ids, held next to the MakeName and ModelName text.
        /// </summary>
        public Nullable<int> Make_Id { get; set; }
        public Nullable<int> Model_Id { get; set; }
        public Nullable<int> Color_Id { get; set; }
        public string Towed_From { get; set; }
        /// <summary>
        /// Storage_Id is required, while Section_Id, Row_Id and Space_Id may each be null.
        /// </summary>
        public int Storage_Id { get; set; }
        public Nullable<int> Section_Id { get; set; }
        public Nullable<int> Row_Id { get; set; }
        public Nullable<int> Space_Id { get; set; }
        public string Status { get; set; }
        public string Year { get; set; }
        public string Other_Storage { get; set; }
        public string Unit_Num { get; set; }
        public string comments { get; set; }
        public Nullable<int> Tow_Reason_Id { get; set; }
        public string Tow_To { get; set; }
        /// <summary>
        /// unit_id and unitId are two separate nullable properties; nothing here links their
        /// values.
        /// </summary>
        public Nullable<int> unit_id { get; set; }
        public string cadunit { get; set; }
        public string cadreason { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string UnitStatusName { get; set; }
        public Nullable<int> unitId { get; set; }
    }
}
