namespace RalbeRen
{
    using System;
    
    /// <summary>
    /// Holds one released vehicle row: towing id, status, VIN, tag, make, top color, TCN, row
    /// number, releaser and release date text.
    /// </summary>
    public class Mob_SP_ReleasedVehicles_Result
    {
        public int Towing_Id { get; set; }
        public string Status { get; set; }
        public string VIN { get; set; }
        public string TAG { get; set; }
        public string Make { get; set; }
        public string Top_Color { get; set; }
        public string TCN { get; set; }
        /// <summary>
        /// RowNum is a nullable long, unlike the int ids.
        /// </summary>
        public Nullable<long> RowNum { get; set; }
        public string ReleasedBy { get; set; }
        public string Released_Date { get; set; }
    }
}
