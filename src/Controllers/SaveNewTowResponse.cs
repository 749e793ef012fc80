/*
 * Reply for a saved new tow. It carries the dispatch record id, towing id, result text and agency
 * GUID, and all four are set together through the constructor.
 */
namespace RalbeRen.Controllers
{
    public class SaveNewTowResponse
    {
       public string DispatchRecordId
        {
            get;
            set;
        }

       public int TowingId { get; set; }

        public string Result { get; set; }

       

        public string AgencyGuid { get; set; }

        public SaveNewTowResponse(string dispatchRecordId, int towingId, string result, string agencyGuid)
        {
            this.DispatchRecordId = dispatchRecordId;
            this.TowingId = towingId;
            this.Result = result;
            this.AgencyGuid = agencyGuid;
        }

    }
}
