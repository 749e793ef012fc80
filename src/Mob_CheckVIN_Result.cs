/*
 * Holds a VIN check outcome: a nullable make id, a required model id, the year, message text, TCN,
 * VIN and plate number.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_CheckVIN_Result
    {
        public Nullable<int> Make_Id { get; set; }
        public int Model_Id { get; set; }
        public string Year { get; set; }
        public string Message { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        public string LicPlateNum { get; set; }
    }
}
