/*
 * Holds reply and request shapes for the dispatch status actions. DispatchRejectResponse carries
 * the status and result text, plus tow details that are filled only for status 5.
 * TowDispatchStatusObj supplies the agency guid, status and date for the by-record update.
 */
using System;
namespace RalbeRen.Controllers
{
    public class DispatchResponse
    {
        public string Status { get; set; }
        public string result { get; set; }
        public string TowCompany { get; set; }
    }

    public class DispatchRejectResponse
    {
        public string Status { get; set; }
        public string result { get; set; }
        public string TowCompany { get; set; }
        public string Agency { get; set; }
        public string TCGuid { get; set; }
        public string SLGuid { get; set; }
        public string RecordId { get; set; }
        public string TowedFrom { get; set; }
        public string Phone { get; set; }
    }
    public class TowDispatchStatusObj
    {
        public int RecordId { get; set; }
        public int StatusId { get; set; }
        public DateTime Date { get; set; }
        public string AgencyGuid { get; set; }
    }
}
