/*
 * Holds one wrecker's record: name, id, address, phone, fax, email, contact, code, location
 * coordinates, and the ASL and TDLR numbers with their expiry month and year.
 */
namespace RalbeRen
{
    using System;
    
    public class Load_Wrecker_Result
    {
        public string Wrecker_Name { get; set; }
        public int Wrecker_Id { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is a nullable int id, not a state name.
        /// </summary>
        public Nullable<int> State { get; set; }
        public string Zip { get; set; }
        public string Telephone { get; set; }
        public string Contact_Name { get; set; }
        public string ASL_Num { get; set; }
        /// <summary>
        /// Each expiry is split into separate month and year strings, so checking an expiry means
        /// parsing both.
        /// </summary>
        public string ASL_Expiry_Month { get; set; }
        public string ASL_Expirty_Year { get; set; }
        public string TDLR { get; set; }
        public string TDLR_Expiry_Month { get; set; }
        public string TDLR_Expiry_Year { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings and need parsing before any numeric use.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
