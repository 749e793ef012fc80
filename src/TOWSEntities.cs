/*
 * Entity Framework database-first context that exposes two stored procedures as function imports.
 * Each wrapper turns its arguments into ObjectParameters, using a typed parameter with no value
 * for a null argument, so the procedure always receives every parameter. It then calls
 * ExecuteFunction by procedure name and returns the int it reports. The model comes from the
 * mapping metadata in the connection string, which is why building a model from classes is
 * blocked.
 */
namespace RalbeRen
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    /// <summary>
    /// Database-first context of the tow record store, read from the TOWSEntities connection string.
    /// </summary>
    public partial class TOWSEntities : DbContext
    {
        /// <summary>
        /// With the "name=" form the context requires a TOWSEntities entry in the configuration
        /// file and fails if none exists, rather than treating the text as a database name.
        /// </summary>
        public TOWSEntities()
            : base("name=TOWSEntities")
        {
        }

        /// <summary>
        /// This throw stops Entity Framework from building the model from classes. It is reached
        /// only when the connection string lacks the mapping metadata, and that metadata, not this
        /// method, is what must be set.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// The parameter order in the ExecuteFunction call below must match the function import.
        /// towIdOut is created by the caller and passed through unchanged, so the caller reads it
        /// after the call.
        /// </summary>
        public virtual int SaveTow(string licensePlate, Nullable<int> referenceId, Nullable<int> systemId, string storageStatus, string licState, string vin, Nullable<int> year, string make, string otherMake, string model, string otherModel, string style, string otherStyle, string vehicleType, string otherVehicleType, string storageLot, string otherStorageLot, string towCompany, string recordType, string towedDate, string receivedDate, string releasedDate, Nullable<int> towingId, ObjectParameter towIdOut)
        {
            // A null string becomes a string-typed ObjectParameter with no value, so the procedure
            // gets a database NULL rather than losing the parameter. Every string argument below
            // follows this pattern.
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));

            // Nullable ints use HasValue the same way. For example, a null year sends Year as an
            // int-typed NULL, while a year of 2015 sends 2015.
            var referenceIdParameter = referenceId.HasValue ?
                new ObjectParameter("ReferenceId", referenceId) :
                new ObjectParameter("ReferenceId", typeof(int));

            var systemIdParameter = systemId.HasValue ?
                new ObjectParameter("SystemId", systemId) :
                new ObjectParameter("SystemId", typeof(int));

            var storageStatusParameter = storageStatus != null ?
                new ObjectParameter("StorageStatus", storageStatus) :
                new ObjectParameter("StorageStatus", typeof(string));

            var licStateParameter = licState != null ?
                new ObjectParameter("LicState", licState) :
                new ObjectParameter("LicState", typeof(string));

            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));

            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));

            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));

            var otherMakeParameter = otherMake != null ?
                new ObjectParameter("OtherMake", otherMake) :
                new ObjectParameter("OtherMake", typeof(string));

            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));

            var otherModelParameter = otherModel != null ?
                new ObjectParameter("OtherModel", otherModel) :
                new ObjectParameter("OtherModel", typeof(string));

            var styleParameter = style != null ?
                new ObjectParameter("Style", style) :
                new ObjectParameter("Style", typeof(string));

            var otherStyleParameter = otherStyle != null ?
                new ObjectParameter("OtherStyle", otherStyle) :
                new ObjectParameter("OtherStyle", typeof(string));

            var vehicleTypeParameter = vehicleType != null ?
                new ObjectParameter("VehicleType", vehicleType) :
                new ObjectParameter("VehicleType", typeof(string));

            var otherVehicleTypeParameter = otherVehicleType != null ?
                new ObjectParameter("OtherVehicleType", otherVehicleType) :
                new ObjectParameter("OtherVehicleType", typeof(string));

            var storageLotParameter = storageLot != null ?
                new ObjectParameter("StorageLot", storageLot) :
                new ObjectParameter("StorageLot", typeof(string));

            var otherStorageLotParameter = otherStorageLot != null ?
                new ObjectParameter("OtherStorageLot", otherStorageLot) :
                new ObjectParameter("OtherStorageLot", typeof(string));

            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));

            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));

            // The three dates are strings, so their format reaches the procedure unchanged and is
            // not checked here.
            var towedDateParameter = towedDate != null ?
                new ObjectParameter("TowedDate", towedDate) :
                new ObjectParameter("TowedDate", typeof(string));

            var receivedDateParameter = receivedDate != null ?
                new ObjectParameter("ReceivedDate", receivedDate) :
                new ObjectParameter("ReceivedDate", typeof(string));

            var releasedDateParameter = releasedDate != null ?
                new ObjectParameter("ReleasedDate", releasedDate) :
                new ObjectParameter("ReleasedDate", typeof(string));

            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            // ExecuteFunction with no result type returns the row count the database reports for
            // the call, not a tow id.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveTow", licensePlateParameter, referenceIdParameter, systemIdParameter, storageStatusParameter, licStateParameter, vinParameter, yearParameter, makeParameter, otherMakeParameter, modelParameter, otherModelParameter, styleParameter, otherStyleParameter, vehicleTypeParameter, otherVehicleTypeParameter, storageLotParameter, otherStorageLotParameter, towCompanyParameter, recordTypeParameter, towedDateParameter, receivedDateParameter, releasedDateParameter, towingIdParameter, towIdOut);
        }

        /// <summary>
        /// As in SaveTow, every argument is sent even when null. The status and system id are ints,
        /// and the date is a string passed as given.
        /// </summary>
        public virtual int UpdateTowingStatus(Nullable<int> towingId, Nullable<int> status, Nullable<int> systemId, string date)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));

            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(int));

            var systemIdParameter = systemId.HasValue ?
                new ObjectParameter("SystemId", systemId) :
                new ObjectParameter("SystemId", typeof(int));

            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));

            // The returned value is the affected-row count, so zero means no row changed rather
            // than a thrown error.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateTowingStatus", towingIdParameter, statusParameter, systemIdParameter, dateParameter);
        }
    }
}
