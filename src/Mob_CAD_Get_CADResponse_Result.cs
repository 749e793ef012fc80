/*
 * Holds one CAD response log entry. It carries towing id, event and status codes, the response
 * message, TCN and reference id, owner and lien names and addresses, stolen and insurance text,
 * and creator and modifier fields.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_CAD_Get_CADResponse_Result
    {
        public Nullable<int> TowingId { get; set; }
        public string EventTypeCode { get; set; }
        public string CADResponseMessage { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// UpdateStstus is a nullable bool, so it has three states: true, false and null.
        /// </summary>
        public Nullable<bool> UpdateStstus { get; set; }
        public string TCN { get; set; }
        public string StatusCode { get; set; }
        public string OwnerName { get; set; }
        public string OwnerAddress { get; set; }
        public string OwnerCity { get; set; }
        public string OwnerState { get; set; }
        public string OwnerZip { get; set; }
        public string LienName { get; set; }
        public string LienAddress { get; set; }
        public string LienCity { get; set; }
        public string LienState { get; set; }
        public string LienZip { get; set; }
        public string Stolen { get; set; }
        public string Insurance { get; set; }
        public string ReferenceId { get; set; }
        /// <summary>
        /// CADLogId is the only required int here; every other id and date in this type may be
        /// null.
        /// </summary>
        public int CADLogId { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
