/*
 * Drives the auction endpoints over HTTP and checks each answer against what the schedule reads
 * back. Each test gets a received tow from Flows.ReceiveNewTow and posts it into a new auction
 * (AuctionId 0) on a random far-off day. It then reads the auction's Schedule_Id back by TowingId
 * and makes every later call with that id. The first test takes one tow through scheduling,
 * advertising and a sale to a new bidder. The second schedules two tows, reschedules and moves
 * them, reads the unsold report and closes the emptied auction twice.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

/// <summary>Auctions on received tows: scheduling, advertising, the sale to a bidder, reverting, moving, closing and
/// the exception report. Each test schedules its tows on auctions of its own (AuctionId 0 and a day no other test uses),
/// so the seed auctions stay as they are.</summary>
public class AuctionTests
{
    /// <summary>A day far ahead that no other auction is likely to hold.</summary>
    private static DateTime NewAuctionDay() => new DateTime(2200, 1, 1).AddDays(Random.Shared.Next(0, 250000));

    /// <summary>
    /// Every date is both posted and compared in this one format, so the strings the API reads back
    /// can be matched directly.
    /// </summary>
    private static string Day(DateTime day) => day.ToString("MM/dd/yyyy");

    private static async Task<int> ReceivedTow() => (int)(await Flows.ReceiveNewTow())["TowingId"];

    /// <summary>The tow's current auction row (GET api/AuctionSchedule?TowingId=).</summary>
    private static async Task<JToken> AuctionOf(int tow) => (await Api.Get($"api/AuctionSchedule?TowingId={tow}")).Single();

    /// <summary>
    /// Reduces any status answer to its (StatusId, Message) pair, so one Assert.Equal checks both
    /// fields.
    /// </summary>
    private static (int, string) Status(JToken status) => ((int)status["StatusId"], (string)status["Message"]);

    [Fact]
    public async Task ATowIsScheduledAdvertisedAndSoldToANewBidderWhoIsThenFoundByDriversLicence()
    {
        int tow = await ReceivedTow();
        var day = NewAuctionDay();
        Assert.Equal((1, "Success"), Status(await Api.Post("api/AuctionSchedule",
            new[] { new { AuctionId = 0, TowingId = tow, AuctionDate = Day(day), SaleNum = "17", UserId = 1, ConditionId = 1 } })));
        var scheduled = await AuctionOf(tow);
        int auction = (int)scheduled["Schedule_Id"];
        // Once the tow is scheduled, its row carries the posted date and sale number, and
        // Storage_Status is 5. The sale later moves Storage_Status to 6.
        Assert.Equal((day.ToString("MM/dd/yyyy"), "17", 5), ((string)scheduled["Auction_Date"], (string)scheduled["Sale_Num"], (int)scheduled["Storage_Status"]));
        // StorageIds=1 narrows the auction's rows to lot 1, the lot the dispatched tow was
        // received into.
        var row = (await Api.Get($"api/AuctionSchedule?AuctionId={auction}&StorageIds=1")).Single();
        Assert.Equal((tow, "17", 1), ((int)row["TowingId"], (string)row["SaleNum"], (int)row["ConditionId"]));

        // Advertises ten days before the auction. storageId and towingId go as strings here,
        // unlike the other calls.
        Assert.Equal((1, "Success"), Status(await Api.Post("api/Auction/SaveAuctionAdvDate",
            new { scheduleId = auction, advDate = Day(day.AddDays(-10)), storageId = "1", towingId = tow.ToString() })));
        var details = (await Api.Get($"api/Auction/SelectAuctionDetails?schedule_Id={auction}&storageId=1")).Single();
        Assert.Equal((tow, Day(day.AddDays(-10))), ((int)details["TOWING_ID"], (string)details["advertisement_date"]));

        // The licence takes ten uppercased hex characters of a new GUID, so the bidder is unknown
        // beforehand and the lookup finds only this one.
        string licence = "DL" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
        // An empty bidder_Id posts the bidder as one not yet on file. The sale's Bidder_Id is
        // later matched against the bidder the lookup returns.
        Assert.Equal((1, "Success"), Status(await Api.Post("api/Auction/SaveAuctionBidder", new
        {
            schedule_Id = auction, towing_Id = tow, first_Name = "Bea", last_Name = "Bidder", city = "Austin", state = "TX",
            zip = "78701", driver_License = licence, phone_Number = "555-0199", address = "5 Elm St", emailAddress = "bea@localhost",
            created_By = 1, bid_Amount = 1250.50m, bidder_Id = ""
        })));
        // The lookup sends the licence lowercased yet expects the uppercased stored value back, so
        // it must match regardless of case. Is_Blocked comes back as the string "0".
        var bidder = (await Api.Get($"api/Auction/CheckBidderExists?driver_License={licence.ToLowerInvariant()}")).Single();
        Assert.Equal(("Bea", "Bidder", licence, "0"),
            ((string)bidder["First_Name"], (string)bidder["Last_Name"], (string)bidder["Driver_License"], (string)bidder["Is_Blocked"]));
        var sold = await AuctionOf(tow);
        // The sale writes the bidder id, the price, "first last" as Bidder_Name, the licence as
        // RT_DL_No and the state code onto the tow's schedule row.
        Assert.Equal(((int)bidder["Bidder_ID"], 1250.50m, "Bea Bidder", licence, "TX", 6),
            ((int)sold["Bidder_Id"], (decimal)sold["Sale_Price"], (string)sold["Bidder_Name"], (string)sold["RT_DL_No"],
             (string)sold["StateCode"], (int)sold["Storage_Status"]));
    }

    [Fact]
    public async Task TowsAreRescheduledAndMovedToAnotherAuctionReportedUnsoldAndTheEmptiedAuctionClosesOnce()
    {
        int first = await ReceivedTow(), second = await ReceivedTow();
        // Before any scheduling, the lookup for a tow still yields a single row, with Towing_Id
        // -2.
        Assert.Equal(-2, (int)(await AuctionOf(first))["Towing_Id"]);
        var day = NewAuctionDay();
        // Two tows go in one request, both with AuctionId 0 but on days seven apart, so each lands
        // in an auction of its own.
        Assert.Equal((1, "Success"), Status(await Api.Post("api/AuctionSchedule", new[]
        {
            new { AuctionId = 0, TowingId = first, AuctionDate = Day(day), SaleNum = "21", UserId = 1, ConditionId = 2 },
            new { AuctionId = 0, TowingId = second, AuctionDate = Day(day.AddDays(7)), SaleNum = "22", UserId = 1, ConditionId = 0 }
        })));
        int auction = (int)(await AuctionOf(first))["Schedule_Id"], later = (int)(await AuctionOf(second))["Schedule_Id"];
        // The auctions offered from the first day include the later one, which makes it a valid
        // target for the reschedule below.
        Assert.Contains(later, (await Api.Get($"api/Auction/GetRevertAuctionDates?auctionDate={Day(day)}")).Select(a => (int)a["Auction_Id"]));

        // This call's answer is only checked for a positive StatusId, not for the (1, "Success")
        // pair.
        Assert.True((int)(await Api.Post("api/Auction/RescheduleAuction", new
        {
            towing_Id = first, schedule_Id = auction, reason_Id = 2, created_By = 1, reason = "Owner claimed", nextSchedule_Id = later
        }))["StatusId"] > 0);
        Assert.Equal(later, (int)(await AuctionOf(first))["Schedule_Id"]);
        // towing_Id takes a comma-separated list, so both tows move together from the later
        // auction back to the first.
        Assert.Equal((1, "Success"), Status(await Api.Post("api/Auction/MoveVehicle",
            new { towing_Id = $"{first},{second}", schedule_Id = later, created_By = 1, nextSchedule_Id = auction })));
        // An auction left empty still answers one row: TowingId -2 with SaleNum "No Record Found".
        Assert.Equal((-2, "No Record Found"), (await Api.Get($"api/AuctionSchedule?AuctionId={later}&StorageIds=")).Select(r => ((int)r["TowingId"], (string)r["SaleNum"])).Single());
        Assert.Equal(new[] { first, second }, (await Api.Get($"api/AuctionSchedule?AuctionId={auction}&StorageIds=")).Select(r => (int)r["TowingId"]));

        // The exception report for the first day, lot 1, first page of ten, lists both tows as
        // unsold. SaleNum comes back as a number here, and TotalCount is 2 on each row.
        var unsold = await Api.Get($"GetScheduleException?Page_Number=1&Page_Size=10&AuctionReportDate={Day(day)}&StorageId=1");
        Assert.Equal(new[] { (first, 21, 2), (second, 22, 2) }, unsold.Select(r => ((int)r["TOWING_ID"], (int)r["SaleNum"], (int)r["TotalCount"])));

        // The first close succeeds. Closing again answers (0, "Auction already closed"), and the
        // closed auction drops out of the revert list.
        Assert.Equal((1, "Success"), Status(await Api.Post($"api/Auction/CloseAuction?auction_Id={later}", null)));
        Assert.Equal((0, "Auction already closed"), Status(await Api.Post($"api/Auction/CloseAuction?auction_Id={later}", null)));
        Assert.DoesNotContain(later, (await Api.Get($"api/Auction/GetRevertAuctionDates?auctionDate={Day(day)}")).Select(a => (int)a["Auction_Id"]));
    }
}
