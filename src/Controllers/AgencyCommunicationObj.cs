/*
 * Holds one agency communication entry as plain text properties. It has no behaviour of its own;
 * callers fill and read the properties directly.
 */
namespace RalbeRen.Controllers
{
    using RalbeRen.Models;
    public class AgencyCommunicationObj
    {
        public string AgencyGuid { get; set; }
        public string communicationType { get; set; }
        /// <summary>
        /// Date and time arrive as separate strings, and no format is checked here.
        /// </summary>
        public string communicationDate { get; set; }
        public string communicationTime { get; set; }
        public string receivedBy { get; set; }
        public string comment { get; set; }
        public string actiontaken { get; set; }
        public string communicationStatus { get; set; }
        public string createdBy { get; set; }
        public string subject { get; set; }
        public string screen { get; set; }
    }
}
