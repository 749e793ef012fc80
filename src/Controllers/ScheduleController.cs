/*
 * Exposes a paged auction-exception report at the absolute route GetScheduleException. The
 * import's rows come back as HTTP 200, and any exception becomes HTTP 500 with -1 as the body.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class ScheduleController : ApiController
    {
        [HttpGet]
        [Route("GetScheduleException")]
        public HttpResponseMessage GetScheduleException(int? Page_Number, int? Page_Size, string AuctionReportDate,string StorageId)
        {
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();
               
                // Page values and filters are passed through unchanged, nulls included.
                var schedules = entities.SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1(Page_Number, Page_Size, AuctionReportDate,StorageId).ToList();
                return Request.CreateResponse(HttpStatusCode.OK, schedules);
            }
            catch
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }
    }
}
