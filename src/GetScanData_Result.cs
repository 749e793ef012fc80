/*
 * Carries one scanned record: towing and storage ids, a status id and status text, the amount due,
 * the lot location by section, row and space, and release date and releaser as text.
 */
namespace RalbeRen
{
    using System;
    
    public class GetScanData_Result
    {
        public int Towing_Id { get; set; }
        public Nullable<int> Storage_Status_Id { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Null when no amount is set, which is a different value from 0.
        /// </summary>
        public Nullable<decimal> DueAmount { get; set; }
        public string Location_Name { get; set; }
        public string Section_Name { get; set; }
        public string Row_Name { get; set; }
        public string Space_Name { get; set; }
        public int StorageId { get; set; }
        public string ReleaseDate { get; set; }
        public string Releaseby { get; set; }
    }
}
