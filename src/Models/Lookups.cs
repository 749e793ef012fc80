/*
 * Plain holders, each filled by one constructor that copies its arguments into settable properties
 * with no checks or conversion. A null description or a zero id therefore passes through
 * unchanged. Most classes pair an int id with one string. Units, Crane_Operater, Towing_Reason and
 * DispatchTimings carry extra fields, and their constructors take arguments in the order their
 * properties are listed.
 */
namespace RalbeRen.Models
{
    /// <summary>
    /// Id and text pairs of the lookup lists the mobile app loads; each level keeps the names of
    /// the procedure columns it is filled from.
    /// </summary>
    public class VehicleMake
    {
        public int Make_Id { get; set; }
        public string Description { get; set; }
        public VehicleMake(int makeId, string description)
        {
            Make_Id = makeId;
            Description = description;
        }
    }
    public class VehicleModel
    {
        public int Model_Id { get; set; }
        public string Description { get; set; }
        public VehicleModel(int modelId, string description)
        {
            Model_Id = modelId;
            Description = description;
        }
    }
    public class VehicleColor
    {
        public int Color_Id { get; set; }
        public string Description { get; set; }
        public VehicleColor(int colorId, string description)
        {
            Color_Id = colorId;
            Description = description;
        }
    }
    public class States
    {
        /// <summary>
        /// States names its pair StateId and StateName, not the Id and Description pattern of most
        /// of the other lookups.
        /// </summary>
        public int StateId { get; set; }
        public string StateName { get; set; }
        public States(int stateId, string stateName)
        {
            StateId = stateId;
            StateName = stateName;
        }
    }
    public class Units
    {
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// CAD form of the unit, kept as a separate string beside UnitName and taken as the
        /// constructor's third argument.
        /// </summary>
        public string CADUnit { get; set; }
        public Units(int unitId, string unitName, string cadUnit)
        {
            UnitId = unitId;
            UnitName = unitName;
            CADUnit = cadUnit;
        }
    }
    public class Crane_Types
    {
        public int CraneTypeId { get; set; }
        public string Description { get; set; }
        public Crane_Types(int craneTypeId, string description)
        {
            CraneTypeId = craneTypeId;
            Description = description;
        }
    }
    public class Crane_Operater
    {
        public int UserId { get; set; }
        public string UserFullName { get; set; }
        /// <summary>
        /// UserFLName is filled from the constructor's userFirstLastName parameter, so the property
        /// name and the parameter name differ.
        /// </summary>
        public string UserFLName { get; set; }
        public Crane_Operater(int userId, string userFullName, string userFirstLastName)
        {
            UserId = userId;
            UserFullName = userFullName;
            UserFLName = userFirstLastName;
        }
    }
    public class Towing_Reason
    {
        public int Tow_Reason_Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A reason carries the display text and two more string codes, TowModuleCode and
        /// CADReason, plus an int CategoryId. The constructor order is id, description, tow-module
        /// code, CAD reason, then category. Swapping the two string codes still compiles, so check
        /// callers whenever this order changes.
        /// </summary>
        public string TowModuleCode { get; set; }
        public string CADReason { get; set; }
        public int CategoryId { get; set; }
        public Towing_Reason(int towingReasonId, string description, string towModuleCode, string cadReason, int categoryId)
        {
            Tow_Reason_Id = towingReasonId;
            Description = description;
            TowModuleCode = towModuleCode;
            CADReason = cadReason;
            CategoryId = categoryId;
        }
    }
    public class Special_Event
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
        public Special_Event(int specialEventId, string description)
        {
            Special_Event_Id = specialEventId;
            Description = description;
        }
    }
    public class GetWreckerType
    {
        /// <summary>
        /// GetWreckerType and GetTowedTo are data holders like the rest, with the same int id plus
        /// Description shape.
        /// </summary>
        public int WreckerTypeId { get; set; }
        public string Description { get; set; }
        public GetWreckerType(int wreckerTypeId, string description)
        {
            WreckerTypeId = wreckerTypeId;
            Description = description;
        }
    }
    public class GetTowedTo
    {
        public int TowedToId { get; set; }
        public string Description { get; set; }
        public GetTowedTo(int towedToId, string description)
        {
            TowedToId = towedToId;
            Description = description;
        }
    }
    public class DispatchTimings
    {
        /// <summary>
        /// All four timings are strings, not DateTime, so any format the caller gives is kept
        /// verbatim. The constructor takes accepted, arrival, departure and then request. Because
        /// all four share one type, a mix-up between them is not caught by the compiler.
        /// </summary>
        public string AcceptedDate { get; set; }
        public string ArrivalDate { get; set; }
        public string DepartureDate { get; set; }
        public string RequestDate { get; set; }
        public DispatchTimings(string acceptedDate, string arrivalDate, string departureDate, string requestDate)
        {
            AcceptedDate = acceptedDate;
            ArrivalDate = arrivalDate;
            DepartureDate = departureDate;
            RequestDate = requestDate;
        }
    }
}
