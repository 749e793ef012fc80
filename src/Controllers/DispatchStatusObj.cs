/*
 * Carries the TCN, numeric status, rejection reason and external id that SaveDispatchStatus passes
 * straight to its stored procedure; a status of 5 also returns tow details.
 */
using System.Web;
namespace RalbeRen.Controllers
{
    public class DispatchStatusObj
    {
        public DispatchStatusObj(string tcn, int statusId, string reason,string externalId)
        {
            this.Status = statusId;
            this.TCN = tcn;
            this.ExternalId = externalId;
            this.RejectionReason = reason;
        }
        public int Status { get; set; }
        public string TCN { get; set; }
        public string ExternalId { get; set; }
        public string RejectionReason { get; set; }
    }
}
