using System;

namespace RalbeRen.Models
{
    /// <summary>
    /// A wrecker of a zone's rotation as GETWreckers lists it; Status tells whether it takes part.
    /// </summary>
    public class GetWreckers
    {
        public int Id { get; set; }
        public int WreckerId { get; set; }
        public string WreckerName { get; set; }
        public int RotDays { get; set; }
        public Nullable<int> RotationOrder { get; set; }
        public string SlNo { get; set; }
        public bool Status { get; set; }
        public bool EnableStatus { get; set; }
    }

    /// <summary>
    /// A wrecker of a new rotation as SetRotation takes it; the first item carries the rotation's
    /// zone, user, regular flag, effective date and days.
    /// </summary>
    public class WreckerRotation
    {
        public int WreckerId { get; set; }
        public bool Status { get; set; }
        public int ZoneId { get; set; }
        public int UserId { get; set; }
        public int IsRegular { get; set; }
        public string EffectiveDate { get; set; }
        public int RotDays { get; set; }
    }

    public class Wreckers
    {
    }
}
