/*
 * Plain data carrier for one new tow dispatch. It has no logic and holds names, identifiers,
 * coordinates and timestamps as properties that callers set and read directly. Most values are
 * names rather than ids, and coordinates are kept as strings.
 */
namespace RalbeRen.Controllers
{
    using System;

    public class NewTow
    {
        public string TowCompanyRecordId { get; set; }

        /// <summary>
        /// Non-nullable, so it reads 0 when never set.
        /// </summary>
        public int DispatchStatusId { get; set; }

        public string TowCompanyName { get; set; }

        public string TowReasonName { get; set; }

        public string TowLocationTypeName { get; set; }

        public string WreckerTypeName { get; set; }

        public string TowedFromLocation { get; set; }

        public string TowedToName { get; set; }

        public string ImpoundLotName { get; set; }

        public string TowedToOtherLoc { get; set; }

        public string UserName { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        public string UnitNum { get; set; }

        public string EventNum { get; set; }

        public string CrashNum { get; set; }

        public string CaseNum { get; set; }

        public string OfficerName { get; set; }

        public string OfficerBadge { get; set; }

        public string LicensePlate { get; set; }

        public string VIN { get; set; }

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        /// <summary>
        /// Free-text make and model sit beside MakeName and ModelName; nothing here links the two
        /// pairs.
        /// </summary>
        public string UnknownMake { get; set; }

        public string UnknownModel { get; set; }
        public string TopColorName { get; set; }

        public string SecondColorName { get; set; }

        /// <summary>
        /// Latitude and longitude are strings, and no numeric range is checked.
        /// </summary>
        public string TowedFromLat { get; set; }

        public string TowedFromLong { get; set; }

        /// <summary>
        /// These timestamps are nullable DateTime values, while WTNewTow keeps its timestamps as
        /// strings.
        /// </summary>
        public DateTime? DispatchArrivalDateTime { get; set; }

        public DateTime? DispatchDepartDateTime { get; set; }

        public DateTime? AcceptDate { get; set; }

        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Nullable, so an unset flag (null) is different from 0.
        /// </summary>
        public int? DeleteFlag { get; set; }

        /// <summary>
        /// Year is an int? here but a string in WTNewTow.
        /// </summary>
        public int? Year { get; set; }
        public string LicenseStateName { get; set; }

        public string StateLicNum { get; set; }

        public string VSFNum { get; set; }

        public string InitiatedBy { get; set; }

        public string AgencyName { get; set; }

        public string TowedToLat { get; set; }

        public string TowedToLong { get; set; }

        public string RequesterName { get; set; }

        public string RequesterEmail { get; set; }

        public string RequesterPh { get; set; }

        public string ZoneName { get; set; }

        public string ExternalId { get; set; }

    }
}
