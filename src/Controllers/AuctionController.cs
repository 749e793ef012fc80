/*
 * Exposes authorized auction endpoints under api/Auction, each of which opens its own
 * DC_AIMSEntities context, calls one stored-procedure import and maps the outcome. Read actions
 * copy each result row into a model object and return the list. Write actions pass ObjectParameter
 * outputs and turn the values the procedure writes into a Status, or into Status(0, message) when
 * an exception escapes. SaveAuctionBidder and RescheduleAuction then look up the vehicle with
 * MobGetVehicleDetail and push its status through UpdateTowingStatus on a TOWSEntities context,
 * ignoring any failure there so the first Status stands. Nothing is shared between requests.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects;

namespace RalbeRen.Controllers
{
    public class AuctionController : ApiController
    {
        /// <summary>
        /// Returns one SelectAuctionDetails per row of MobSelectAuctionDetails for the given
        /// schedule and storage, and a null schedule_Id is handed to the procedure unchanged. Any
        /// exception is rethrown with throw, keeping its stack, so the caller gets an error
        /// response rather than a partial list.
        /// </summary>
        [Route("api/Auction/SelectAuctionDetails")]
        [HttpGet]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<SelectAuctionDetails> SelectAuctionDetails(int? schedule_Id, string storageId)
        {
                List<SelectAuctionDetails> list = new List<SelectAuctionDetails>();
                try
                {
                    AuctionDetail AD = new AuctionDetail();
                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    // ToList runs the procedure and reads every row before mapping, so all
                    // database work is done before the loop begins.
                    List<MobSelectAuctionDetails_Result> bs = _entities.MobSelectAuctionDetails(schedule_Id, storageId).ToList();
                    foreach (MobSelectAuctionDetails_Result b in bs)
                    {
                        // Arguments are positional and must stay in the order the
                        // SelectAuctionDetails constructor declares them.
                        list.Add(new SelectAuctionDetails(
                             b.TOWING_ID,
                             b.BIDDER_ID,
                             b.STORAGE_STATUS_ID,

                      b.advertisement_date,
                             b.BIDDER_NAME,
                             b.BID_AMOUNT,
                             b.TCN,
                             b.VEHICLE_VINNUM,
                             b.YEAR_OF_MAKE,
                             b.MAKE_DESC

                        ));
                    }
                }
                catch (Exception ex)
                {
                    string m = ex.Message;
                    throw;
                }

                return list;
        }

        /// <summary>
        /// Stores the advertisement date for a towing record in a schedule and storage, and reports
        /// the procedure's own result code and message.
        /// </summary>
        [Route("api/Auction/SaveAuctionAdvDate")]
        [HttpPost]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public Status SaveAuctionAdvDate([Required(AllowEmptyStrings = false)] AuctionAdvDate ad)
        {
                Status sts = null;
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    // The names given here must match the output parameters of the
                    // SaveAuctionAdvDate procedure, and their Value is only filled once the call
                    // returns.
                    ObjectParameter ErrorLine = new ObjectParameter("ErrorLine", typeof(int));
                    ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                    _entities.SaveAuctionAdvDate
                     (ad.scheduleId,
                     ad.advDate,
                     ad.storageId,
                     ad.towingId,
                    ErrorLine,
                    ErrorMessage);
                    // The Status code is whatever the procedure wrote to ErrorLine, and the text
                    // is its ErrorMessage.
                    sts = new Status(Convert.ToInt32(ErrorLine.Value), Convert.ToString(ErrorMessage.Value));
                }
                catch (Exception ex)
                {

                    // Any exception, including one from the conversions above, is reported as code
                    // 0 with the exception text instead of failing the request.
                    sts = new Status(0, ex.Message.ToString());
                }

                return sts;
        }


        /// <summary>
        /// Looks up bidders by driver license, passing null for the five remaining filters of
        /// Check_Bidder_Exists. Each row, including Is_Blocked, is mapped into a CheckBidders.
        /// </summary>
        [Route("api/Auction/CheckBidderExists")]
        [HttpGet]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<CheckBidders> CheckBidderExists(string driver_License)
        {
                List<CheckBidders> list = new List<CheckBidders>();
                try
                {
                    AuctionDetail AD = new AuctionDetail();
                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    List<Check_Bidder_Exists_Result> bs = _entities.Check_Bidder_Exists(driver_License, null, null, null, null, null).ToList();
                    foreach (Check_Bidder_Exists_Result b in bs)
                    {
                        list.Add(new CheckBidders(
                            b.Bidder_ID,
                            b.First_Name,
                            b.Last_Name,
                            b.City,
                            b.State,
                            b.Zip,
                            b.Driver_License,
                          b.Phone_Number,
                            b.Address,
                            b.Address1,
                            b.EmailAddress,
                            b.Is_Blocked
                        ));
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other read actions, the exception is not rethrown here. A failure
                    // returns the rows added so far, usually none, and looks the same as no match.
                    string m = ex.Message;
                }

                return list;
        }
        /// <summary>
        /// Saves a bidder and bid for a towing record in a schedule through SaveAuctionBidder, then
        /// refreshes the towing status on the TOWS side.
        /// </summary>
        [Route("api/Auction/SaveAuctionBidder")]
        [HttpPost]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public Status SaveAuctionBidder([Required(AllowEmptyStrings = false)] SaveAuctionBidder ab)
        {
                Status sts = null;
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    ObjectParameter ErrorLine = new ObjectParameter("ErrorLine", typeof(int));
                    ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                    _entities.SaveAuctionBidder
                     (ab.schedule_Id,
                     ab.towing_Id,
                       ab.first_Name,
                     ab.last_Name,
                      ab.middle_Name,
                        ab.city,
                     ab.state,
                     ab.zip,
                     ab.driver_License,
                      ab.phone_Number,
                        ab.address,
                          ab.address1,
                     ab.emailAddress,
                     ab.created_By,
                     ab.bid_Amount,
                     ab.bidder_Id,
                    ErrorLine,
                    ErrorMessage);
                    // The Status is fixed before the follow-up below, so nothing in that step can
                    // change what the caller receives.
                    sts = new Status(Convert.ToInt32(ErrorLine.Value), Convert.ToString(ErrorMessage.Value));
                    // This update runs whatever code the procedure returned, and any exception it
                    // raises is dropped by the empty catch.
                    try
                    {
                        DC_AIMSEntities _entitiesNew = new DC_AIMSEntities();
                        // FirstOrDefault keeps only the first vehicle row; with no row, no towing
                        // status update is made.
                        MobGetVehicleDetail_Result VD = _entitiesNew.MobGetVehicleDetail(ab.towing_Id).FirstOrDefault();
                        if (VD != null)
                        {
                            TOWSEntities _Newentities = new TOWSEntities();
                            // Sends the vehicle's current Storage_Status_Id and ReleasedDate back
                            // with a fixed 1 as the third argument, on a separate TOWSEntities
                            // context.
                            _Newentities.UpdateTowingStatus(ab.towing_Id, VD.Storage_Status_Id, 1, VD.ReleasedDate);

                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                catch (Exception ex)
                {
                    // A failure of the main save becomes code 0 with the exception text.
                    sts = new Status(0, ex.Message.ToString());
                }

                return sts;
        }



        /// <summary>
        /// Lists revert reasons as id and description pairs; errors are rethrown.
        /// </summary>
        [Route("api/Auction/RevertReasonList")]
        [HttpGet]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<RevertReasonList> RevertReasonList()
        {
                List<RevertReasonList> list = new List<RevertReasonList>();
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    List<Select_RevertReason_List_Result> bs = _entities.Select_RevertReason_List().ToList();
                    foreach (Select_RevertReason_List_Result b in bs)
                    {
                        list.Add(new RevertReasonList(
                            b.Reason_Id,
                            b.Reason_Desc
                        ));
                    }
                }
                catch (Exception ex)
                {
                    string m = ex.Message;
                    throw;
                }

                return list;

        }

        /// <summary>
        /// Returns auction dates and ids offered for reverting. auctionDate is passed to the
        /// procedure as the raw string received, without parsing it here.
        /// </summary>
        [Route("api/Auction/GetRevertAuctionDates")]
        [HttpGet]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<RevertAuctionDates> GetRevertAuctionDates(string auctionDate)
        {
                List<RevertAuctionDates> list = new List<RevertAuctionDates>();
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    List<GetRevertAuctionDates_Result> bs = _entities.GetRevertAuctionDates(auctionDate).ToList();
                    foreach (GetRevertAuctionDates_Result b in bs)
                    {
                        list.Add(new RevertAuctionDates(
                             b.Auction_Date, b.Auction_Id
                        ));
                    }
                }
                catch (Exception ex)
                {
                    string m = ex.Message;
                    throw;
                }

                return list;

        }
        /// <summary>
        /// Closes one auction through SPCloseAuctionNew, and a null auction_Id is passed through to
        /// the procedure.
        /// </summary>
        [Route("api/Auction/CloseAuction")]
        [HttpPost]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public Status CloseAuction([Required(AllowEmptyStrings = false)] int? auction_Id)
        {
                Status sts = null;
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    // This procedure names its outputs Error_Line and Error_Message with
                    // underscores, unlike the other save actions, and these names must match it.
                    ObjectParameter Error_Line = new ObjectParameter("Error_Line", typeof(int));
                    ObjectParameter Error_Message = new ObjectParameter("Error_Message", typeof(string));
                    _entities.SPCloseAuctionNew
                     (auction_Id,
                    Error_Line,
                    Error_Message);
                    sts = new Status(Convert.ToInt32(Error_Line.Value), Convert.ToString(Error_Message.Value));
                }
                catch (Exception ex)
                {

                    sts = new Status(0, ex.Message.ToString());
                }

                return sts;
        }
        /// <summary>
        /// Reverts a towing record out of its schedule with a reason, bidder and next schedule via
        /// Revert_Auction. It then refreshes the towing status the same way SaveAuctionBidder does.
        /// </summary>
        [Route("api/Auction/RescheduleAuction")]
        [HttpPost]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public Status RescheduleAuction([Required(AllowEmptyStrings = false)] RescheduleAuction rs)
        {
                Status sts = null;
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    ObjectParameter AId = new ObjectParameter("AId", typeof(Int32));
                    _entities.Revert_Auction
                     (rs.towing_Id,
                     rs.schedule_Id,
                     rs.reason_Id,
                     rs.created_By,
                     rs.reason,
                     rs.bidder_Id,
                     rs.nextSchedule_Id,
                    AId);
                    // The code here is the AId output rather than an error line, and the text is
                    // always Success. For example, an AId of 57 yields Status(57, "Success").
                    sts = new Status(Convert.ToInt32(AId.Value), "Success");
                    // As in SaveAuctionBidder, a failure in this update is swallowed and the
                    // Status above is returned.
                    try
                    {
                        DC_AIMSEntities _entitiesNew = new DC_AIMSEntities();
                        MobGetVehicleDetail_Result VD = _entitiesNew.MobGetVehicleDetail(rs.towing_Id).FirstOrDefault();
                        if (VD != null)
                        {
                            TOWSEntities _Newentities = new TOWSEntities();
                            _Newentities.UpdateTowingStatus(rs.towing_Id, VD.Storage_Status_Id, 1, VD.ReleasedDate);

                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                catch (Exception ex)
                {

                    sts = new Status(0, ex.Message.ToString());
                }

                return sts;
        }

        /// <summary>
        /// Moves a towing record from one schedule to the next through Move_Vehicle and returns the
        /// procedure's ErrorLine and ErrorMessage as the Status.
        /// </summary>
        [Route("api/Auction/MoveVehicle")]
        [HttpPost]
        [Authorize]
        [System.Web.Mvc.ValidateInput(true)]
        public Status MoveVehicle([Required(AllowEmptyStrings = false)] MoveVehicle rs)
        {
                Status sts = null;
                try
                {

                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    ObjectParameter ErrorLine = new ObjectParameter("ErrorLine", typeof(int));
                    ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                    _entities.Move_Vehicle
                     (rs.towing_Id,
                     rs.schedule_Id,
                     rs.created_By,
                     rs.nextSchedule_Id,
                    ErrorLine,
                    ErrorMessage);
                    sts = new Status(Convert.ToInt32(ErrorLine.Value), Convert.ToString(ErrorMessage.Value));
                }
                catch (Exception ex)
                {

                    sts = new Status(0, ex.Message.ToString());
                }

                return sts;
        }
    }
}
