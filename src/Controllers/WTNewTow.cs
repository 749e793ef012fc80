/*
 * Data carrier for a tow record with vehicle, officer, driver, storage and fee details. It has no
 * logic. Many fields are nullable so that "not supplied" stays different from false or zero, and
 * every timestamp is a plain string with no format enforced here.
 */
namespace RalbeRen.Controllers
{
    public class WTNewTow
    {
        /// <summary>
        /// Nullable, so a record can be built before any towing id exists.
        /// </summary>
        public int? TowingId { get; set; }

        public int? StorageStatusId { get; set; }

        public string VehicleTypeName { get; set; }

        public string RecordId { get; set; }

        public string ExternalId { get; set; }

        public string OfficerName { get; set; }

        public string UnitNum { get; set; }

        public string Vin { get; set; }

        public string LicensePlate { get; set; }

        public string StateName { get; set; }

        public string RegistrationYear { get; set; }

        public string RegistrationMonth { get; set; }

        public string Year { get; set; }

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        public string TopColorName { get; set; }

        public string SecondColorName { get; set; }

        /// <summary>
        /// Nullable bools allow three states: true, false and not supplied (null).
        /// </summary>
        public bool? IsStolen { get; set; }

        public bool? KeysInVehicle { get; set; }

        public string Mileage { get; set; }

        public string UserName { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        public string TowedFromAddress { get; set; }

        public string OtherStorage { get; set; }

        public string StorageLotName { get; set; }

        /// <summary>
        /// Officer_Badge and OfficerBadge at the lower declaration are two separate properties, and
        /// nothing here keeps them in sync.
        /// </summary>
        public string Officer_Badge { get; set; }

        public string TowReasonName { get; set; }

        public string TowCompanyName { get; set; }

        public string DriverFirstName { get; set; }

        public string DriverLastName { get; set; }

        public string StyleName { get; set; }

        public string TowedFromLat { get; set; }

        public string TowedFromLong { get; set; }

        public string TowedLocationTypeName { get; set; }

        public string OfficerBadge { get; set; }

        public string WreckerTypeName { get; set; }

        public string TowedToName { get; set; }

        public string TowedToOtherLoc { get; set; }

        public string EventNum { get; set; }

        public string CrashNum { get; set; }

        public string CaseNum { get; set; }

        public string WreckerInvoiceNum { get; set; }

        public string UnknownMake { get; set; }

        public string UnknownModel { get; set; }

        /// <summary>
        /// Holds keys information as an int?, alongside the bool? KeysInVehicle. The two are
        /// independent and neither is derived from the other.
        /// </summary>
        public int? KeysInVeh { get; set; }

        /// <summary>
        /// The date and time fields are strings, so parsing and format checks fall to whoever reads
        /// them.
        /// </summary>
        public string VehicleTowedDateTime { get; set; }

        public string DeliveryArrivalDateTime { get; set; }

        public string DeliveryDepartureDateTime { get; set; }

        public string AcceptDateTime { get; set; }

        public string VehicleReceivedDateTime { get; set; }

        public string StateLicNum { get; set; }

        public string VSFNum { get; set; }

        public string TowTruckLicensePlate { get; set; }

        /// <summary>
        /// The fee and condition flags are all nullable bools, so null means the value was not
        /// given.
        /// </summary>
        public bool? ExtraLaborFee { get; set; }

        public bool? ExtraDistanceFee { get; set; }

        public bool? IsMileageExceeds { get; set; }

        public bool? IsNotActualMileage { get; set; }

        public bool? IsSalvage { get; set; }

        public bool? IsNonRepairable { get; set; }

        public bool? IsFloodDamaged { get; set; }

        public bool? NoVin { get; set; }

        public bool? NoPlate { get; set; }

        public string NotificationDateTime { get; set; }

        public string TowTypeName { get; set; }

        public string Space { get; set; }

        public string City { get; set; }
        public string State { get; set; }

        public string Zip { get; set; }


        /// <summary>
        /// Kept as a string, and no GUID format is checked.
        /// </summary>
        public string WTGUID { get; set; }

    }
}
