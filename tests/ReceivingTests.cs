/*
 * Moves tows through receiving into the impound lot and checks each step by reading the tow back.
 * Tows are created through Flows, then received into spaces, moved between spaces and an auction
 * section, scanned, searched and saved. The two helpers build a plate search query and fetch one
 * tow's detail row, which most tests compare with the answer of the step they ran. Most tests make
 * their own tow. Several expect lot 1 to have free spaces for vehicle type 1 and none for type 4.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

public class ReceivingTests
{
    /// <summary>
    /// Sends every search filter, all empty except TAG, so the search is narrowed by plate alone.
    /// </summary>
    private static string SearchTows(string tag) =>
        $"api/SearchTows?TAG={tag}&VIN=&TCN=&TowStartDate=&TowEndDate=&LocationId=&LocType=&storage_Status_Id=&event_Id=&crash_Id=&case_Id=";

    /// <summary>
    /// Single requires that the towing id matches exactly one detail row.
    /// </summary>
    private static async Task<JToken> Tow(int towingId) => (await Api.Get($"api/TowDetail?Towing_Id={towingId}")).Single();

    [Fact]
    public async Task ReceivingADispatchedTowPlacesItInAFreeSpaceClosesItsCadEventAndReadsBack()
    {
        // Receiving a dispatched tow also closes its CAD event, and the message says so; a tow
        // from NewTow answers an empty message instead.
        int id = (int)(await Flows.DispatchTow())["TowingId"];

        var received = await Flows.Receive(id);

        Assert.Equal(1, (int)received["StatusId"]);
        Assert.Equal("Vehicle Received Successfully .Event Closed in CAD.", (string)received["Message"]);
        Assert.Equal(id, (int)received["TowingId"]);
        // A nonzero SpaceId means a free space was assigned; 0 means none was found, as in the -2
        // test below.
        Assert.NotEqual(0, (int)received["SpaceId"]);
        Assert.NotEqual("", (string)received["VehicleRecievedDate"]);
        var tow = await Tow(id);
        Assert.Equal("Received", (string)tow["Status"]);
        Assert.Equal((int)received["SpaceId"], (int)tow["Space_Id"]);
        Assert.Equal((string)received["SpaceName"], (string)tow["SpaceName"]);
        Assert.Equal("Main Impound Lot", (string)tow["LocationName"]);
    }

    [Fact]
    public async Task ANewTowWithTowingIdZeroGetsATcnAndIsIncomingUntilReceived()
    {
        // A new tow answers StatusId 1, an empty message and SpaceId 0: it is Towed and listed as
        // incoming until it is received.
        var towed = await Flows.NewTow();
        int id = (int)towed["TowingId"];

        Assert.Equal(1, (int)towed["StatusId"]);
        Assert.Equal("", (string)towed["Message"]);
        Assert.True(id > 0);
        Assert.Equal(0, (int)towed["SpaceId"]);
        var tow = await Tow(id);
        Assert.Equal("Towed", (string)tow["Status"]);
        Assert.Equal((string)towed["TCN"], (string)tow["TCN"]);
        Assert.Contains(await Api.Get("api/IncomingTows"), t => (int)t["Towing_Id"] == id);

        Assert.Equal("", (string)(await Flows.Receive(id))["Message"]);
        // After receiving, the tow no longer appears among incoming tows.
        Assert.DoesNotContain(await Api.Get("api/IncomingTows"), t => (int)t["Towing_Id"] == id);
    }

    [Fact]
    public async Task WithNoFreeSpaceTheTowIsReceivedWithoutASpaceAndTheAnswerIsMinusTwo()
    {
        // Vehicle type 4 finds no free space, so receiving answers StatusId -2 and SpaceId 0, yet
        // the tow still reads Received.
        int id = (int)(await Flows.NewTow(vehicleTypeId: 4))["TowingId"];

        var received = await Flows.Receive(id);

        Assert.Equal(-2, (int)received["StatusId"]);
        Assert.Equal(0, (int)received["SpaceId"]);
        var tow = await Tow(id);
        Assert.Equal("Received", (string)tow["Status"]);
        Assert.Equal(0, (int)tow["Space_Id"]);
    }

    [Fact]
    public async Task ATowIsMovedToAnotherFreeSpaceAndItsSpaceFreed()
    {
        var received = await Flows.ReceiveNewTow();
        int id = (int)received["TowingId"], own = (int)received["SpaceId"];
        // With TowingId, VehicleTypeId and StorageId the endpoint lists spaces free for the tow,
        // including the one it already holds.
        var free = await Api.Get($"api/RowSpace?TowingId={id}&VehicleTypeId=1&StorageId=1");
        Assert.Contains(free, s => (int)s["Space_Id"] == own);
        var other = free.First(s => (int)s["Space_Id"] != own);

        // The move posts the target space; the answer and a later location read both name the new
        // space.
        var moved = await Api.Post("api/CurrentStorageLoc", new { Towing_Id = id, Space_Id = (int)other["Space_Id"] });

        Assert.Equal(1, (int)moved["StatusId"]);
        Assert.Equal((string)other["Space_Name"], (string)moved["Space"]);
        Assert.Equal((string)other["Space_Name"], (string)(await Api.Get($"api/CurrentStorageLoc?Towing_Id={id}"))["Space"]);

        // RowSpace with only TowingId frees the tow's space. The first call answers Success and
        // clears the location, and the freed space then lists for TowingId=0. A second call
        // answers Failure because the tow holds no space any more.
        Assert.Equal("Success", (string)(await Api.Get($"api/RowSpace?TowingId={id}"))["Message"]);
        Assert.Equal("", (string)(await Api.Get($"api/CurrentStorageLoc?Towing_Id={id}"))["Space"]);
        Assert.Contains(await Api.Get("api/RowSpace?TowingId=0&VehicleTypeId=1&StorageId=1"), s => (int)s["Space_Id"] == (int)other["Space_Id"]);
        Assert.Equal("Failure", (string)(await Api.Get($"api/RowSpace?TowingId={id}"))["Message"]);
    }

    [Fact]
    public async Task AWrongFormatIdIsRefused()
    {
        // A non-numeric id answers a Message on the location endpoint but an empty array on the
        // detail endpoint.
        Assert.Equal("Failure: Wrong input Format.", (string)(await Api.Get("api/CurrentStorageLoc?Towing_Id=abc"))["Message"]);
        Assert.Empty(await Api.Get("api/TowDetail?Towing_Id=abc"));
    }

    [Fact]
    public async Task AScannedTcnShowsTheTowWhichMovesToAnAuctionSectionAndBack()
    {
        var received = await Flows.ReceiveNewTow();
        int id = (int)received["TowingId"];
        // The same scan query is reused to read the tow's place after each transfer.
        string scan = $"api/Scanning?TCN={received["TCN"]}&ScanType=TCN";

        var scanned = await Api.Get(scan);
        Assert.Equal(id, (int)scanned["Towing_Id"]);
        Assert.Equal("Received", (string)scanned["Status"]);
        Assert.Equal((string)received["SpaceName"], (string)scanned["Space_Name"]);
        // A received tow already owes fees, so its due amount is positive.
        Assert.True((decimal)scanned["DueAmount"] > 0);

        // Single requires exactly one section from this query for lot 1; that section is the
        // auction transfer target.
        var section = (await Api.Get("api/Scanning?StorageId=1")).Single();
        // An auction transfer passes a section with SpaceId 0; afterwards the scan shows the
        // section name and a null space name.
        var toAuction = await Api.Get($"api/Scanning?TransferType=Auction&TowingId={id}&SpaceId=0&SectionId={section["Section_Id"]}");
        Assert.Equal(1, (int)toAuction["StatusId"]);
        scanned = await Api.Get(scan);
        Assert.Equal((string)section["Section_Desc"], (string)scanned["Section_Name"]);
        Assert.Null((string)scanned["Space_Name"]);

        // Going back to the lot needs a space, so the first free one for the tow is used, with
        // SectionId 0.
        var space = (await Api.Get($"api/RowSpace?TowingId={id}&VehicleTypeId=1&StorageId=1")).First();
        var toLot = await Api.Get($"api/Scanning?TransferType=Lot&TowingId={id}&SpaceId={space["Space_Id"]}&SectionId=0");
        Assert.Equal(1, (int)toLot["StatusId"]);
        Assert.Equal((string)space["Space_Name"], (string)(await Api.Get(scan))["Space_Name"]);
    }

    [Fact]
    public async Task DamagesNotedOnATowAreListed()
    {
        int id = (int)(await Flows.ReceiveNewTow())["TowingId"];
        // A tow with no damage noted answers one row with DamageNotedId -2.
        Assert.Equal(-2, (int)(await Api.Get($"api/DamageType?TowingId={id}")).Single()["DamageNotedId"]);

        // Both damage lines are posted in one array and read back in the order sent.
        var saved = await Api.Post("api/DamageType", new[]
        {
            new { TowingId = id, DamageId = 2, PartId = 1, UserId = 1 },
            new { TowingId = id, DamageId = 3, PartId = 4, UserId = 1 }
        });

        Assert.Equal(1, (int)saved["StatusId"]);
        var damages = await Api.Get($"api/DamageType?TowingId={id}");
        Assert.Equal(new[] { (2, 1), (3, 4) }, damages.Select(d => ((int)d["DamageId"], (int)d["PartId"])));
    }

    [Fact]
    public async Task TheVinCheckKnowsAReceivedTowsVinButNotAnUnknownOne()
    {
        var received = await Flows.ReceiveNewTow();
        var tow = await Tow((int)received["TowingId"]);

        var known = await Api.Get($"api/VIN_Check?VIN_Num={tow["VIN"]}&LicPlate=&TCN=");
        Assert.Equal(((int)tow["Make_Id"], (int)tow["Model_Id"], (string)tow["Year"], (string)received["TCN"]),
            ((int)known["MakeId"], (int)known["ModelId"], (string)known["Year"], (string)known["TCN"]));

        // A fresh vehicle's VIN is expected to be unknown, so the answer is "VIN Not Found" with a
        // null TCN.
        var unknown = await Api.Get($"api/VIN_Check?VIN_Num={Flows.NewVehicle().Vin}&LicPlate=&TCN=");
        Assert.Equal("VIN Not Found", (string)unknown["Message"]);
        Assert.Null((string)unknown["TCN"]);
    }

    [Fact]
    public async Task ASearchByPlateFindsTheTowAndOtherwiseAnswersNoRecordFound()
    {
        var received = await Flows.ReceiveNewTow();
        var tow = await Tow((int)received["TowingId"]);

        // The search answer's Space_Id field holds the space name, so it is compared with the
        // detail row's SpaceName.
        var found = (await Api.Get(SearchTows((string)tow["TAG"]))).Single();
        Assert.Equal(((int)tow["Towing_Id"], (string)tow["TCN"], (string)tow["SpaceName"]),
            ((int)found["Towing_Id"], (string)found["TCN"], (string)found["Space_Id"]));

        // An unused plate answers one placeholder row: Towing_Id -2 and "No Record Found" in
        // Status.
        var none = (await Api.Get(SearchTows(Flows.NewVehicle().Tag))).Single();
        Assert.Equal((-2, "No Record Found"), ((int)none["Towing_Id"], (string)none["Status"]));
    }

    [Fact]
    public async Task AnOwnerFindsTheTowedVehicleItsChargesAndDetails()
    {
        var received = await Flows.ReceiveNewTow();
        int id = (int)received["TowingId"];
        var tow = await Tow(id);
        string tag = (string)tow["TAG"], vin = (string)tow["VIN"];

        var citizen = await Api.Get($"SearchTowedVehicle/GetTowedCitizen?PlateNum={tag}&Vin=");
        Assert.Equal((id, "Received", "Main Impound Lot"), ((int)citizen["Towing_Id"], (string)citizen["StorageStatus"], (string)citizen["StorageLocation"]));
        // The first 13 characters are replaced by asterisks and the rest kept; for a 17-character
        // VIN the last 4 stay visible.
        Assert.Equal(new string('*', 13) + vin.Substring(13), (string)citizen["MaskedVin"]);

        var rates = await Api.Get($"SearchTowedVehicle/GetTowingRates?TowingId={id}");
        Assert.Contains(rates, r => (int)r["Towing_Id"] == id && (decimal)r["Total"] > 0);

        // Every filter is sent, narrowed by plate, make, lot 1 and status Received, so exactly one
        // row with TotalCount 1 is expected.
        var page = await Api.Get($"SearchTowedVehicle/SearchTow?page_number=1&page_size=5&sortColumn=ICN&sortOrder=desc&storageId=1&vehPlateNum={tag}"
            + $"&vehVinNum=&make={tow["Make_Id"]}&year=&topColor=&start_Date=&end_Date=&towReason=&is_Blocked=&tow_Status=&impound_Num=&storage_Cat="
            + "&driver_Name=&owner_Name=&wrecker_Id=&requested_By=&created_by=&towedfrom=&receiveddate=&storagestatus=Received&ViolationNum=");
        Assert.Equal((id, (string)received["TCN"], 1), ((int)page.Single()["Towing_Id"], (string)page[0]["ICN"], (int)page[0]["TotalCount"]));

        var detail = await Api.Get($"SearchTowedVehicle/GetVehicleDetail?TowingId={id}");
        Assert.Equal((vin, tag, (string)page[0]["Make"]), ((string)detail["VehicleDetails"]["Vehicle_vinnum"], (string)detail["VehicleDetails"]["License_plateNum"], (string)detail["VehicleDetails"]["Make"]));
        // The detail's Fees equals the sum of every rate line's Total for the tow.
        Assert.Equal(rates.Sum(r => (decimal)r["Total"]), (decimal)detail["VehicleDetails"]["Fees"]);

        var flags = await Api.Get($"SearchTowedVehicle/GetTowedVehicleDetails?TowingId={id}");
        Assert.Equal(((string)tow["Towed_From"], "No"), ((string)flags["towed_Street_name"], (string)flags["Is_Blocked"]));
    }

    [Fact]
    public async Task TheTowRecordIsSavedAndItsStatusUpdated()
    {
        int id = (int)(await Flows.NewTow())["TowingId"];

        // The tow endpoints answer in a lower-case result field rather than Message.
        var saved = await Api.Post("tow/SaveTowDetails", new { LicensePlate = "PUB1", SystemId = 2, StorageStatus = "Towed", Vin = "PUBVIN1", Year = 2018, Make = "Honda", TowingId = id });
        Assert.Equal("Success", (string)saved["result"]);
        Assert.True((int)saved["Id"] > 0);

        Assert.Equal("Success", (string)(await Api.Get($"tow/UpdateTowingStatus?TowingId={id}&Status=1&SystemId=2&Date=01/02/2024"))["result"]);
        // The server cannot parse this date and answers 500 with no result field, so Send is used
        // to read the raw status.
        var wrongDate = await Api.Send(HttpMethod.Get, $"tow/UpdateTowingStatus?TowingId={id}&Status=1&SystemId=2&Date=notadate");
        Assert.Equal(System.Net.HttpStatusCode.InternalServerError, wrongDate.StatusCode);
    }
}
