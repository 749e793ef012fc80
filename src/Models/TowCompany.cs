/*
 * Holds one tow company's contact, licence and location data as settable properties with no logic.
 * The ids, the state and the unit count are nullable ints, so an absent value stays null rather
 * than becoming zero. Licence expiry month and year, zip and coordinates are strings that nothing
 * here parses or checks.
 */
using System;

namespace RalbeRen.Models
{
    /// <summary>
    /// A tow company (wrecker) as listed by Load_Wrecker and saved by FI_Save_Wrecker.
    /// </summary>
    public class TowCompany
    {
        public Nullable<int> TowCompanyId { get; set; }
        public string TowCompanyName { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is a nullable int id, not a state name or code.
        /// </summary>
        public Nullable<int> State { get; set; }
        public string Zip { get; set; }
        public string Code { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string ContactName { get; set; }
        public string CityLicAslNum { get; set; }
        public string CityLicAslExpMonth { get; set; }
        public string CityLicAslExpYear { get; set; }
        public string StateLicAslNum { get; set; }
        public string StateLicAslExpMonth { get; set; }
        public string StateLicAslExpYear { get; set; }
        public Nullable<int> NumOfUnits { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
