/*
 * Exposes dashboard figures as parameterless read-only routes, grouped in regions for pending
 * counts, dispatch, release, auction and fee summaries. Every action opens its own database
 * context, calls one stored procedure and returns its result directly with no error handling, so
 * database exceptions propagate to the framework. Single-result routes keep only the first row
 * through FirstOrDefault and return null when none comes back, while breakdown routes return every
 * row as a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class DashboardController : ApiController
    {
        #region "Pendency Summary"
        [HttpGet()]
        [Route("GetDispatchDetails")]
        public GetDispatchSummary_Result GetDispatchDetails()
        {
            
                // The context is created per request and is not shared between actions.
                DC_AIMSEntities db = new DC_AIMSEntities();
               // Any rows after the first are dropped, and no rows gives a null response body.
               var objdispatch = db.GetDispatchSummary().FirstOrDefault();
                return objdispatch;
           
        }
    
    [HttpGet()]
        [Route("GetTowingDetails")]
        public GetTowingSummary1_Result GetTowingDetails()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
           // The result type and procedure carry a 1 suffix while the route does not, so clients
           // call GetTowingDetails.
           var  objtowing = db.GetTowingSummary1().FirstOrDefault();
            return objtowing;

        }

    

    [HttpGet()]
        [Route("GetReleasedDetails")]
        public GetReleasedSummary1_Result GetReleasedDetails()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // This follows the same single-row pattern as towing details; a null return is sent as
            // a null body, not as an error.
            var objreleased = db.GetReleasedSummary1().FirstOrDefault();
            return objreleased;

        }

     [HttpGet()]
        [Route("GetAuctionFeesDetails")]
        public GetAuctionFeesSummary1_Result GetAuctionFeesDetails()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
           // Exposed as GetAuctionFeesDetails, though it reads the auction fees summary procedure.
           var objauctionreceivedfees = db.GetAuctionFeesSummary1().FirstOrDefault();
            return objauctionreceivedfees;

        }


        #endregion



        #region "Dispatch Summary"


        [HttpGet()]
        [Route("GetDispatchSummaryMonthWise")]
        public GetDispatchSummaryMonthWise_Result GetDispatchSummaryMonthWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // Month-wise dispatch figures come back as one row, so FirstOrDefault keeps that row
            // or gives null.
            var objdispatchsummarymonthwise = db.GetDispatchSummaryMonthWise().FirstOrDefault();
            return objdispatchsummarymonthwise;

        }

        [HttpGet()]
        [Route("GetDispatchSummaryRecentYear")]
        public GetDispatchSummaryRecentYear1_Result GetDispatchSummaryRecentYear()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // Recent-year figures are also a single row; the procedure name ends in 1 but the
            // route does not.
            var  objdispatchsummaryrecentyear = db.GetDispatchSummaryRecentYear1().FirstOrDefault();
            return objdispatchsummaryrecentyear;

        }

        [HttpGet()]
        [Route("GetDispatchSummaryTowReasonWise")]
        public List<GetDispatchSummaryTowReasonWise_Result> GetDispatchSummaryTowReasonWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // The tow-reason breakdown returns all rows, and an empty procedure result gives an
            // empty list rather than null.
            var objdispatchsummarytowreasonwise = db.GetDispatchSummaryTowReasonWise().ToList();
            return objdispatchsummarytowreasonwise;

        }

        #endregion

        #region "Released Summary"

        [HttpGet()]
        [Route("GetReleasedSummaryMonthWise")]
        public GetReleasedSummaryMonthWise_Result GetReleasedSummaryMonthWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // One month-wise row for releases, or null if there is none.
            var objreleasedsummarymonthwise = db.GetReleasedSummaryMonthWise().FirstOrDefault();
            return objreleasedsummarymonthwise;

        }

        [HttpGet()]
        [Route("GetReleasedSummaryRecentYear")]
        public GetReleasedSummaryRecentYear_Result GetReleasedSummaryRecentYear()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // A single recent-year release row; unlike the dispatch equivalent, there is no 1
            // suffix here.
            var objreleasedsummaryrecentyear = db.GetReleasedSummaryRecentYear().FirstOrDefault();
            return objreleasedsummaryrecentyear;

        }

        [HttpGet()]
        [Route("GetReleasedSummaryTowReasonWise")]
        public List<GetReleasedSummaryTowReasonWise_Result> GetReleasedSummaryTowReasonWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // ToList runs the procedure here and materializes every row before serialization.
            var objreleasedsummarytowreasonwise = db.GetReleasedSummaryTowReasonWise().ToList();
            return objreleasedsummarytowreasonwise;

        }

        #endregion

        #region "Auctioned Summary"

        [HttpGet()]
        [Route("GetAuctionedSummaryMonthWise")]
        public GetAuctionedSummaryMonthWise_Result GetAuctionedSummaryMonthWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // Auctioned month-wise figures as one row, or null.
            var objauctionedsummarymonthwise = db.GetAuctionedSummaryMonthWise().FirstOrDefault();
            return objauctionedsummarymonthwise;

        }

        [HttpGet()]
        [Route("GetAuctionedSummaryRecentYear")]
        public GetAuctionedSummaryRecentYear_Result GetAuctionedSummaryRecentYear()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // Auctioned recent-year figures as one row, or null.
            var objauctionedsummaryrecentyear = db.GetAuctionedSummaryRecentYear().FirstOrDefault();
            return objauctionedsummaryrecentyear;

        }

        [HttpGet()]
        [Route("GetAuctionedSummaryTowReasonWise")]
        public List<GetAuctionedSummaryTowReasonWise_Result> GetAuctionedSummaryTowReasonWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // All auctioned tow-reason rows, in the order the procedure returns them.
            var obauctionedsummarytowreasonwise = db.GetAuctionedSummaryTowReasonWise().ToList();
            return obauctionedsummarytowreasonwise;

        }

        #endregion


        #region "Fees Received Summary"

        [HttpGet()]
        [Route("GetReceivedSummaryMonthWise")]
        public GetReceivedSummaryMonthWise_Result GetReceivedSummaryMonthWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // The first row of received fees by month, or null.
            var  objfeesreceivedsummarymonthwise = db.GetReceivedSummaryMonthWise().FirstOrDefault();
            return objfeesreceivedsummarymonthwise;

        }

        [HttpGet()]
        [Route("GetReceivedSummaryRecentYear")]
        public GetReceivedSummaryRecentYear_Result GetReceivedSummaryRecentYear()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // The first row of received fees for the recent year, or null.
            var objfeesreceivedsummaryrecentyear = db.GetReceivedSummaryRecentYear().FirstOrDefault();
            return objfeesreceivedsummaryrecentyear;

        }

        [HttpGet()]
        [Route("GetReceivedSummaryTowReasonWise")]
        public List<GetReceivedSummaryTowReasonWise_Result> GetReceivedSummaryTowReasonWise()
        {


            DC_AIMSEntities db = new DC_AIMSEntities();

            // Received fees per tow reason, with every row kept.
            var objfeesreceivedsummarytowwise = db.GetReceivedSummaryTowReasonWise().ToList();
            return objfeesreceivedsummarytowwise;

        }

        [HttpGet()]
        [Route("GetReceivedSummarySectionWise")]
        public List<GetReceivedSummarySectionWise_Result> GetReceivedSummarySectionWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();

            // Section-wise received fees, with every row kept; this region has a fourth breakdown
            // that the others lack.
            var objfeesreceivedsummarysectionwise = db.GetReceivedSummarySectionWise().ToList();
            return objfeesreceivedsummarysectionwise;

        }
        #endregion

        #region "Fees Summary For Graph"
        [HttpGet()]
        [Route("GetFeesSummaryMonthWise")]
        public GetFeesSummaryMonthWise_Result GetFeesSummaryMonthWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();
            // Graph data for fees by month, reduced to the first row.
            var objfeessummarymonthwise = db.GetFeesSummaryMonthWise().FirstOrDefault();
            return objfeessummarymonthwise;

        }

        [HttpGet()]
        [Route("GetFeesSummaryRecentYear")]
        public GetFeesSummaryRecentYear_Result GetFeesSummaryRecentYear()
        {
            DC_AIMSEntities db = new DC_AIMSEntities();
            // Graph data for the recent year, reduced to the first row or null.
            var objfeessummaryrecentyear = db.GetFeesSummaryRecentYear().FirstOrDefault();
            return objfeessummaryrecentyear;

        }

        [HttpGet()]
        [Route("GetFeesSummaryFeeTypeWise")]
        public List<GetFeesSummaryFeeTypeWise_Result> GetFeesSummaryFeeTypeWise()
        {

            DC_AIMSEntities db = new DC_AIMSEntities();

            // The fee-type breakdown for the graph, returned as a full list.
            var objfeessummaryfeetypewise = db.GetFeesSummaryFeeTypeWise().ToList();
            return objfeessummaryfeetypewise;

        }

        #endregion
    }
}
