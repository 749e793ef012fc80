/*
 * Schedules vehicles into auctions and reads scheduling data. GET checks the AuctionId and calls
 * FI_Auction_Schedule. In its result, a row whose TowingId is -2 carries a validation or no-data
 * message and a row with -1 carries an exception message, in the SaleNum slot. POST screens the
 * first item's SaleNum, then saves every item under the user id from the signed-in principal's
 * NameIdentifier claim and returns a Status. GETAuctionDetails returns one AuctionDetail for a
 * towing record, with Towing_Id -2 when none is found. VehicleCondition returns the condition list
 * as the procedure gives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Web;
using System.Web.Http;
using System.Web.Security.AntiXss;
using log4net;
using RalbeRen.Models;
using System.Data.Entity.Core;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace RalbeRen.Controllers
{
    public class AuctionScheduleController : ApiController
    {

        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Auction_Schedule> GET(
            [Required]
           [Display(Description = "Get Auction Details", ShortName = "Get Auction Details")]
            [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
            [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]
             int? AuctionId, string StorageIds)
        {
            // Read before the try, so an exception raised here is not turned into a -1 row.
            string username = HttpContext.Current.User.Identity.Name;
            List<Auction_Schedule> list = new List<Auction_Schedule>();
                try
                {
                        // A null AuctionId skips the query and returns a single -2 row with the
                        // wrong-format message.
                        if (AuctionId.HasValue)
                        {
                             // The id is HTML-encoded and scanned for markup characters, brackets,
                             // parentheses and letters. The text of an int has only digits and
                             // perhaps a leading minus, so 12, for example, encodes to "12", finds
                             // no match and the query runs.
                             string result = AntiXssEncoder.HtmlEncode(Convert.ToString(AuctionId), false);

                            var regexItem = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                            MatchCollection matches = regexItem.Matches(result);
                            // With a match the list would be returned empty, since this branch has
                            // no else.
                            if (matches.Count == 0)
                            {
                                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                                    // StorageIds is passed to the procedure as received, including
                                    // null.
                                    List<AuctionSchedule> bs = _entities.FI_Auction_Schedule(AuctionId, StorageIds).ToList();
                                // An empty result is turned into one -2 row reading No Record
                                // Found, so callers never receive an empty list for an id that
                                // passes the check.
                                if (bs.Count > 0)
                                {
                                    // Each row is copied field by field in the order of the
                                    // Auction_Schedule constructor, ending with ConditionId.
                                    foreach (AuctionSchedule b in bs)
                                        list.Add(new Auction_Schedule(
                                            b.TowingId,
                                            b.SaleNum,
                                            b.TCN,
                                            b.Vin,
                                            b.Tag,
                                            b.State,
                                            b.Year,
                                            b.Make,
                                            b.Model,
                                            b.SpaceName,
                                            b.ConditionId
                                       ));
                                }
                                else
                                {
                                    list.Add(new Auction_Schedule(
                                      -2,
                                      "No Record Found",
                                      "",
                                      "",
                                      "",
                                      "",
                                      "",
                                      "",
                                      "",
                                      "",
                                      0
                                ));
                                }
                            }

                        }
                        else
                        {
                            // This -2 row has the same shape as the no-record row, so callers tell
                            // the two apart only by the SaleNum text.
                            list.Add(new Auction_Schedule(
                               -2,
                               "Failure: Wrong input Format.",
                               "",
                               "",
                               "",
                               "",
                               "",
                               "",
                               "",
                               "",
                               0
                         ));
                       
                        }

                    // Every normal path returns here, whether the list holds data rows, a -2 row
                    // or nothing.
                    return list;
                }
                catch (ApplicationException ex)
                {
                    // Each exception type gets a -1 row whose SaleNum holds a prefix naming the
                    // kind of failure plus the message. For example, a FormatException reading
                    // "Bad" gives "Wrong Format Error: Bad". The general Exception handler must
                    // stay last, since it would catch every type above it.
                    list.Add(new Auction_Schedule(
                             -1,
                             "Non-Fatal Error: " + ex.Message,
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             0));
                    return list;
                }
                catch (HttpRequestException ex)
                {
                    list.Add(new Auction_Schedule(
                            -1,
                            "HttpRequest Error: " + ex.Message,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                             "",
                             "",
                             0));
                    return list;
                }
                catch (HttpResponseException ex)
                {
                    list.Add(new Auction_Schedule(
                            -1,
                            "HttpResponse Error: " + ex.Message,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                             "",
                             "",
                             0));
                    return list;
                }
                catch (FormatException ex)
                {
                    list.Add(new Auction_Schedule(
                       -1,
                       "Wrong Format Error: " + ex.Message,
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                      "",
                      "",
                      0));
                    return list;
                }
                catch (EntityException ex)
                {
                    list.Add(new Auction_Schedule(
                       -1,
                       "Database Error: " + ex.Message,
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                      "",
                      "",
                      0));
                    return list;
                }
                catch (Exception ex)
                {
                    list.Add(new Auction_Schedule(
                             -1,
                             "Error: " + ex.Message,
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             "",
                             0));
                    return list;
                }
        }

        /// <summary>
        /// Saves a batch of schedule entries and reports one Status for the whole batch; a null or
        /// empty list fails before any database work.
        /// </summary>
        [HttpPost]
        public Status POST([Required(AllowEmptyStrings = false)] List<RalbeRen.Models.Schedule_Auction> SA)
        {
            Status sts = null;
            if (SA != null && SA.Count > 0)
            {
                Schedule_Auction AD = new Schedule_Auction();
                //Code to Encode starts
                string result = AntiXssEncoder.HtmlEncode(SA[0].SaleNum.ToString(), false);

                // Only the first item's SaleNum is screened, and this character class has no
                // letters or parentheses. Text with letters passes, while any of < > { } [ ] ; &
                // rejects the whole batch.
                var regexItem = new Regex("[<>{}\\[\\];\\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                MatchCollection matches = regexItem.Matches(result);
                if (matches.Count == 0)
                {
                    // The context is created outside the try, so an exception while constructing
                    // it is not turned into a Status.
                    DC_AIMSEntities _entities = new DC_AIMSEntities();
                    try
                    {
                        // Saved under the signed-in user, whatever user id the body holds.
                        int userId = int.Parse(((ClaimsPrincipal)User).FindFirst(ClaimTypes.NameIdentifier).Value);
                        // Each call runs its procedure at once. If one item fails, the items
                        // before it have already been sent to the database and the batch still
                        // reports a failure Status.
                        foreach (Schedule_Auction t in SA)
                        {
                            _entities.FI_SaveAuctionSchedule(t.AuctionId, t.TowingId, t.AuctionDate, t.SaleNum, userId, t.ConditionId);
                        }
                        // Success is reported only after every item has been sent.
                        sts = new Status(1, "Success");
                    }

                    catch (ApplicationException App)
                    {
                        // Errors inside the loop become code 0 with a prefix naming the kind of
                        // failure and the message, mirroring the text GET puts in its -1 rows.
                        sts = new Status(0, "Non-Fatal Error: " + App.Message);
                    }
                    catch (HttpRequestException htp)
                    {
                        sts = new Status(0, "HttpRequest Error: " + htp.Message);
                    }
                    catch (HttpResponseException Respo)
                    {
                        sts = new Status(0, "HttpResponse Error: " + Respo.Message);
                    }
                    catch (FormatException form)
                    {
                        sts = new Status(0, "Wrong Format Error: " + form.Message);
                    }
                    catch (EntityException ent)
                    {
                        sts = new Status(0, "Database Error: " + ent.Message);
                    }
                    catch (Exception)
                    {
                        // Other exceptions return a plain Failure without their message, unlike
                        // the typed handlers above.
                        sts = new Status(0, "Failure");
                    }
                }
                else
                {
                    sts = new Status(0, "Failure: Wrong input Format.");
                }

                
            }
            else
            {
                // Reached for a null or empty list.
                sts = new Status(0, "Failure: Wrong input Format.");
            }
            return sts;
        }

        /// <summary>
        /// Returns a one-element list describing the auction outcome for a towing record, read with
        /// Mob_Select_Towing_Auction_Details.
        /// </summary>
        [HttpGet]
        public IEnumerable<AuctionDetail> GETAuctionDetails(
          
        [Required]
           [Display(Description = "Get Towing Id", ShortName = "Get Towing Id")]
            [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
            [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]
             int? TowingId)
        {
            List<AuctionDetail> list = new List<AuctionDetail>();
            try
            {
                // A single AuctionDetail is filled in either branch and added once, so the list
                // has exactly one item whenever no exception occurs.
                AuctionDetail AD = new AuctionDetail();
                DC_AIMSEntities _entities = new DC_AIMSEntities();
                // SingleOrDefault throws when the procedure returns more than one row, and that
                // exception is rethrown to the caller.
                Mob_Select_Towing_Auction_Details_Result b = _entities.Mob_Select_Towing_Auction_Details(TowingId).SingleOrDefault();
                if (b != null)
                {
                    AD.Towing_Id = b.Towing_Id;
                    AD.Bidder_Id = b.Bidder_Id;
                    AD.Id = b.Id;
                    AD.Schedule_Id = b.Schedule_Id;
                    AD.Bid_Amount = b.Bid_Amount;
                    AD.Sale_Price = b.Sale_Price;
                    AD.Percentage_Fee = b.Percentage_Fee;
                    AD.Sale_Num = b.Sale_Num;
                    AD.Bidder_Name = b.Bidder_Name;
                    AD.TCN = b.TCN;
                    AD.Auction_Date = b.Auction_Date;
                    AD.RT_DL_No = b.RT_DL_No;
                    AD.RT_State_Id = b.RT_State_Id;
                    AD.Storage_Status = b.Storage_Status;
                    AD.StateCode = b.State_Code;
                    AD.IsSalvage = b.IsSalvage;
                    list.Add(AD);
                }
                else
                {
                    // No row yields a placeholder with Towing_Id -2 and zeros or empty strings.
                    // StateCode and IsSalvage are left at whatever the AuctionDetail constructor
                    // gives them.
                    AD.Towing_Id = -2;
                    AD.Bidder_Id = 0;
                    AD.Id = 0;
                    AD.Schedule_Id = 0;
                    AD.Bid_Amount = 0;
                    AD.Sale_Price = 0;
                    AD.Percentage_Fee = 0;
                    AD.Sale_Num = "";
                    AD.Bidder_Name = "";
                    AD.TCN = "";
                    AD.Auction_Date = "";
                    AD.RT_DL_No = "";
                    AD.RT_State_Id = 0;
                    AD.Storage_Status = 0;
                    list.Add(AD);
                }
            }
            catch (Exception ex) { string m = ex.Message; throw; }

          

                return list;
            
        }

        /// <summary>
        /// Returns the procedure's condition rows directly, with no error handling, so a failure
        /// surfaces as an error response.
        /// </summary>
        [HttpGet]
        public List<GetCondition_Result> VehicleCondition()
        {
           
            DC_AIMSEntities _entities = new DC_AIMSEntities();
            List<GetCondition_Result> list = _entities.GetCondition().ToList();
            return list;
        }
       

    }
}
