/*
 * Reply for a saved tow record, holding the record id, towing id and result text.
 */
namespace RalbeRen.Controllers
{
    public class WTSaveNewTowResponse
    {
        public string RecordId
        {
            get;
            set;
        }

        public int TowingId { get; set; }

        public string Result { get; set; }

       

        public WTSaveNewTowResponse(string dispatchRecordId, int towingId, string result)
        {
            // The constructor parameter is named dispatchRecordId, but its value is stored in
            // RecordId.
            this.RecordId = dispatchRecordId;
            this.TowingId = towingId;
            this.Result = result;
            
        }

    }
}
