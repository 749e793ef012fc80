/*
 * Reads groups of dashboard summary routes before and after a tow goes through dispatch, receive
 * and release, or an auction sale, then asserts how much named fields moved. Read keeps each
 * route's answer by route. Moved subtracts the before reading from the after reading per field,
 * picking one row by name when the answer is a list. MovedThisYear joins the month-wise and
 * recent-year moves for one summary family. Only the differences are asserted, never the totals
 * themselves.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

/// <summary>The dashboard summaries read before and after tows go through the program's jobs: each moves by what the jobs did.</summary>
public class DashboardTests
{
    /// <summary>
    /// ThisMonth builds the month-wise field for the current month. In March, Month is 3, Months[2]
    /// is "Mar", and the field is "MarCount".
    /// </summary>
    private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
    private static readonly string ThisMonth = Months[DateTime.Now.Month - 1] + "Count";

    /// <summary>The answers of the given summary routes, by route.</summary>
    private static async Task<Dictionary<string, JToken>> Read(params string[] routes)
    {
        var answers = new Dictionary<string, JToken>();
        // Routes are read one after another, so each reading is a sequence of separate calls
        // rather than one snapshot.
        foreach (string route in routes) answers[route] = await Api.Get(route);
        return answers;
    }

    /// <summary>How much each named field moved between two readings of one route (a list route: the row whose
    /// rowKey field is rowName).</summary>
    private static int[] Moved(Dictionary<string, JToken> before, Dictionary<string, JToken> after, string route,
        string[] fields, string rowKey = null, string rowName = null)
    {
        // With no rowKey the whole answer is the row. Otherwise Single throws unless exactly one
        // row carries rowName, in both readings.
        JToken Row(JToken answer) => rowKey == null ? answer : answer.Single(r => (string)r[rowKey] == rowName);
        // Values are read as doubles and rounded, so amount fields work too. For example, an
        // Amount of 1150.0 after and 1000.0 before gives 150.
        return fields.Select(f => (int)Math.Round((double)Row(after[route])[f] - (double)Row(before[route])[f])).ToArray();
    }

    /// <summary>The month-wise year total and this month's count, the recent-year total and this year's count.</summary>
    private static int[] MovedThisYear(Dictionary<string, JToken> before, Dictionary<string, JToken> after, string what, string yearTotal, string recentTotal)
    {
        // Checks the year first, so that CurrentYearCount refers to the current year.
        Assert.Equal(DateTime.Now.Year, (int)after[$"Get{what}SummaryRecentYear"]["CurrentYear"]);
        // Returns four moves in order: the month-wise yearTotal, ThisMonth, the recent-year
        // recentTotal and CurrentYearCount. Some callers pass the same field name for both totals.
        return Moved(before, after, $"Get{what}SummaryMonthWise", new[] { yearTotal, ThisMonth })
            .Concat(Moved(before, after, $"Get{what}SummaryRecentYear", new[] { recentTotal, "CurrentYearCount" })).ToArray();
    }

    [Fact]
    public async Task ADispatchedTowCountsInTheDispatchSummaries()
    {
        string[] routes = { "GetDispatchDetails", "GetTowingDetails", "GetDispatchSummaryMonthWise", "GetDispatchSummaryRecentYear", "GetDispatchSummaryTowReasonWise" };
        var before = await Read(routes);
        await Flows.DispatchTow();
        var after = await Read(routes);

        Assert.Equal(new[] { 1, 1, 1, 1 }, Moved(before, after, "GetDispatchDetails",
            new[] { "TotalDispatchCount", "TotalDispatchYearCount", "TotalDispatchMonthCount", "TotalDispatchDayCount" }));
        // A dispatch adds to Total but not to TotalReceivedCount.
        Assert.Equal(new[] { 1, 0 }, Moved(before, after, "GetTowingDetails", new[] { "Total", "TotalReceivedCount" }));
        Assert.Equal(new[] { 1, 1, 1, 1 }, MovedThisYear(before, after, "Dispatch", "TotalDispatchYearCount", "TotalDispatchYearCount"));
        // DispatchTow posts Tow_Reason_Id 1, which this summary names "Illegally Parked". The
        // Accident row keeps its count, while TotalDispatches, repeated on every row, still rises
        // by one.
        Assert.Equal(new[] { 1, 1 }, Moved(before, after, "GetDispatchSummaryTowReasonWise", new[] { "TowReasonCount", "TotalDispatches" }, "TowReason", "Illegally Parked"));
        Assert.Equal(new[] { 0, 1 }, Moved(before, after, "GetDispatchSummaryTowReasonWise", new[] { "TowReasonCount", "TotalDispatches" }, "TowReason", "Accident"));
    }

    [Fact]
    public async Task AReceivedPaidAndReleasedTowCountsInTheReceivedReleasedAndFeesSummaries()
    {
        string[] received = { "GetReceivedSummaryMonthWise", "GetReceivedSummaryRecentYear", "GetReceivedSummaryTowReasonWise", "GetReceivedSummarySectionWise" };
        string[] released = { "GetReleasedDetails", "GetReleasedSummaryMonthWise", "GetReleasedSummaryRecentYear", "GetReleasedSummaryTowReasonWise",
                              "GetFeesSummaryMonthWise", "GetFeesSummaryRecentYear", "GetFeesSummaryFeeTypeWise" };
        var before = await Read(received.Concat(released).Append("GetTowingDetails").ToArray());
        var tow = await Flows.ReceiveNewTow();
        int id = (int)tow["TowingId"];
        // Reads only the released and fees routes right after receiving, to show that receiving
        // alone moves none of them.
        var receivedOnly = await Read(released);

        // Reads the tow's fee lines, clones each one, sets Modified_By to 1 and posts them all
        // back.
        var fees = ((JArray)await Api.Get($"api/Rates?TowingId={id}")).Select(l => { var line = (JObject)l.DeepClone(); line["Modified_By"] = 1; return line; }).ToList();
        Assert.Equal("Success", (string)(await Api.Post("api/Rates", fees))["Message"]);
        // Releases the tow to its owner with a single payment of 225.0.
        Assert.Equal("Success", (string)(await Api.Post("api/ReleasePaymentInfo", new
        {
            TowingId = id, ReleasedBy = "admin", ReleasedDate = DateTime.Now.ToString("MM/dd/yyyy"), ReleasedTime = "12:00 AM",
            ReleasedTo = "Olive Owner", OwnerFirstName = "Olive", State = 1, ReleaseSignature = new byte[] { 1 }, ActionTaken = "Released to owner",
            PaymentStruct = new[] { new { TowingId = id, PaymentTypeId = 1, PaymentAmount = 225.0, CreatedBy = 1, PayeeType = 1 } }
        }))["Message"]);
        var after = await Read(received.Concat(released).Append("GetTowingDetails").ToArray());

        // The tow is new, so Total, received and released each rise by one, while auctioned stays
        // the same.
        Assert.Equal(new[] { 1, 1, 1, 0 }, Moved(before, after, "GetTowingDetails", new[] { "Total", "TotalReceivedCount", "TotalReleasedCount", "TotalAuctionedCount" }));
        Assert.Equal(new[] { 1, 1, 1, 1 }, MovedThisYear(before, after, "Received", "TotalReceivedYearCount", "TotalReceivedRecentYearsCount"));
        Assert.Equal(new[] { 1, 1 }, Moved(before, after, "GetReceivedSummaryTowReasonWise", new[] { "TowReasonCount", "TotalReceived" }, "TowReason", "Illegally Parked"));
        // The section row is found by the SectionName that the receive answer gave for this tow.
        Assert.Equal(new[] { 1, 1 }, Moved(before, after, "GetReceivedSummarySectionWise", new[] { "TowSectionCount", "TotalReceivedCount" }, "Section", (string)tow["SectionName"]));

        // receiving alone releases nothing and charges no fee; paying and releasing do
        Assert.All(released, r => Assert.True(JToken.DeepEquals(before[r], receivedOnly[r]), r));
        Assert.Equal(new[] { 1, 1, 1, 1 }, Moved(before, after, "GetReleasedDetails",
            new[] { "TotalReleasedCount", "TotalReleasedYearCount", "TotalReleasedMonthCount", "TotalReleasedDayCount" }));
        Assert.Equal(new[] { 1, 1, 1, 1 }, MovedThisYear(before, after, "Released", "TotalReleasedYearCount", "TotalReleasedRecentYearsCount"));
        Assert.Equal(new[] { 1, 1 }, Moved(before, after, "GetReleasedSummaryTowReasonWise", new[] { "TowReasonCount", "TotalReleased" }, "TowReason", "Illegally Parked"));

        // Paying adds three fee records this year, in both the month-wise and the recent-year
        // summaries.
        Assert.Equal(new[] { 3, 3, 3, 3 }, MovedThisYear(before, after, "Fees", "TotalFeesYearCount", "TotalFeesRecentYearsCount"));
        // Pairs of (Amount, TotalFeesCount) for four fee types. The amounts 150 + 25 + 50 + 0 add
        // up to the 225.0 paid, and the count of 3 shows on every type's row.
        Assert.Equal(new[] { 150, 3, 25, 3, 50, 3, 0, 3 }, new[] { "Towing Fee", "Storage Fee (per day)", "Administrative Fee", "Lien Processing Fee" }
            .SelectMany(type => Moved(before, after, "GetFeesSummaryFeeTypeWise", new[] { "Amount", "TotalFeesCount" }, "FeeType", type)));
    }

    [Fact]
    public async Task ATowSoldAtAuctionCountsInTheAuctionedSummariesAndItsPriceInTheAuctionAmounts()
    {
        string[] routes = { "GetAuctionFeesDetails", "GetTowingDetails", "GetAuctionedSummaryMonthWise", "GetAuctionedSummaryRecentYear", "GetAuctionedSummaryTowReasonWise" };
        int tow = (int)(await Flows.ReceiveNewTow())["TowingId"];
        // Uses a random far-off day, as AuctionTests does, so the auction is one of its own.
        var day = new DateTime(2200, 1, 1).AddDays(Random.Shared.Next(0, 250000)).ToString("MM/dd/yyyy");
        Assert.Equal(1, (int)(await Api.Post("api/AuctionSchedule",
            new[] { new { AuctionId = 0, TowingId = tow, AuctionDate = day, SaleNum = "9", UserId = 1, ConditionId = 1 } }))["StatusId"]);
        int auction = (int)(await Api.Get($"api/AuctionSchedule?TowingId={tow}")).Single()["Schedule_Id"];
        // The before reading is taken after scheduling, so only the sale itself can move these
        // figures.
        var before = await Read(routes);

        Assert.Equal(1, (int)(await Api.Post("api/Auction/SaveAuctionBidder", new
        {
            schedule_Id = auction, towing_Id = tow, first_Name = "Bo", last_Name = "Buyer", city = "Austin", state = "TX", zip = "78701",
            driver_License = "DL" + Guid.NewGuid().ToString("N").Substring(0, 10), created_By = 1, bid_Amount = 800.25m, bidder_Id = ""
        }))["StatusId"]);
        var after = await Read(routes);

        // Amounts are rounded to two places, so 800.25 compares exactly despite the arithmetic
        // being done in double.
        Assert.Equal(new[] { 800.25, 800.25, 800.25, 800.25 }, new[] { "TotalAuctionAmount", "TotalAuctionYear", "TotalAuctionMonth", "TotalAuctionDay" }
            .Select(f => Math.Round((double)after["GetAuctionFeesDetails"][f] - (double)before["GetAuctionFeesDetails"][f], 2)));
        // Only TotalAuctionedCount moves. Total stays the same because the tow already existed
        // before the sale.
        Assert.Equal(new[] { 0, 0, 0, 1 }, Moved(before, after, "GetTowingDetails", new[] { "Total", "TotalReceivedCount", "TotalReleasedCount", "TotalAuctionedCount" }));
        Assert.Equal(new[] { 1, 1, 1, 1 }, MovedThisYear(before, after, "Auctioned", "TotalAuctionedYearCount", "TotalAuctionedYearCount"));
        Assert.Equal(new[] { 1, 1 }, Moved(before, after, "GetAuctionedSummaryTowReasonWise", new[] { "TowReasonCount", "TotalAuctionedCount" }, "TowReason", "Illegally Parked"));
    }
}
