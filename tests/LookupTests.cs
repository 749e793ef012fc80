/*
 * Reads the reference lists the app serves and checks known rows in them: makes, models, colors,
 * states, lot layout, dispatch, fee and auction lists. It also saves tow companies and reads the
 * DMV status. Both helpers turn an answer array into tuples or names, using the JSON field names
 * passed in, so each assertion only names the path and its fields. The last two tests show the
 * error shape: a list asked with an empty or unknown id answers a single row that carries the
 * error text in its name field.
 */
using Xunit;

namespace RalbeRen.Tests;

/// <summary>Lookup lists, tow companies and the DMV status, each read from its procedure through its controller.</summary>
public class LookupTests
{
    /// <summary>The (id, name) pairs of a list answer.</summary>
    private static async Task<List<(int, string)>> List(string path, string id, string name) =>
        (await Api.Get(path)).Select(r => ((int)r[id], (string)r[name])).ToList();

    /// <summary>
    /// Like List, but keeps only the name field, for lists where only the text is checked.
    /// </summary>
    private static async Task<List<string>> Names(string path, string name) => (await Api.Get(path)).Select(r => (string)r[name]).ToList();

    [Fact]
    public async Task VehicleLookupsListMakesColorsAndTheModelsAndStatesOfTheOneAsked()
    {
        var makes = await List("api/Make", "Make_Id", "Description");
        Assert.Contains((1, "Toyota"), makes);
        // Ford's id is looked up by name, not hard-coded; Assert.Equal on sequences also checks
        // order, so F-150 must come before Focus.
        int ford = makes.Single(m => m.Item2 == "Ford").Item1;
        Assert.Equal(new[] { "F-150", "Focus" }, await Names($"api/Model?MakeId={ford}", "Description"));
        Assert.Contains((1, "Black"), await List("api/Color", "Color_Id", "Description"));
        Assert.Equal(new[] { (5, "Ontario"), (6, "Quebec") }, await List("api/States?CountryId=2", "StateId", "StateName"));
    }

    [Fact]
    public async Task LotLayoutListsLotsTheirSectionsRowsSpacesVehicleTypesAndStatuses()
    {
        var lots = await List("api/StorageLot", "Storage_Id", "StorageLotName");
        Assert.Contains((1, "Main Impound Lot"), lots);
        // Both endpoints must answer the same lot list, element for element and in the same order.
        Assert.Equal(lots, await List("api/ImpoundLots", "Storage_Id", "StorageLotName"));
        // With Towing_Id=0 and Select_All=1 every section of a lot is listed: lot 1 has ids 1-3
        // and lot 2 has ids 4-6, and each list ends with an auction section.
        Assert.Equal(new[] { (1, "A"), (2, "B"), (3, "Auction 1") },
            await List("api/StorageSection?Storage_Id=1&Towing_Id=0&Select_All=1", "Section_Id", "Section_Desc"));
        Assert.Equal(new[] { (4, "C"), (5, "D"), (6, "Auction 2") },
            await List("api/StorageSection?Storage_Id=2&Towing_Id=0&Select_All=1", "Section_Id", "Section_Desc"));
        // Rows are filtered by section: section 2 (B) of lot 1 holds rows 3 and 4, named Row 1 and
        // Row 2.
        Assert.Equal(new[] { (3, "Row 1"), (4, "Row 2") }, await List("api/SectionRow?storage_Id=1&section_Id=2&select_all=1", "Row_Id", "Row_Desc"));
        // Only the first three spaces of row 4 are compared, so further spaces in that row do not
        // affect the result.
        Assert.Equal(new[] { (10, "B-2-1"), (11, "B-2-2"), (12, "B-2-3") },
            (await List("api/RowSpace?storage_Id=1&row_Id=4&select_all=1", "Space_Id", "Space_Desc")).Take(3));
        // Without query parameters the same path lists vehicle types under Id and Description
        // instead of spaces.
        Assert.Contains((4, "Trailer"), await List("api/RowSpace", "Id", "Description"));
        Assert.Contains((1, "Received"), await List("api/StorageStatus", "Status_Id", "Description"));
    }

    [Fact]
    public async Task DispatchLookupsListUnitsCranesOperatorsReasonsEventsWreckerTypesPlacesZonesAndRejections()
    {
        Assert.Contains("TW101", await Names("api/Units", "CADUnit"));
        Assert.Contains((1, "Flatbed"), await List("api/CraneType", "CraneTypeId", "Description"));
        // RoleId=7 filters operators by role; normal rows name the operator in UserFLName, while
        // the error rows below use UserFullName.
        Assert.Contains((2, "Dan Driver"), await List("api/CraneOperaters?RoleId=7", "UserId", "UserFLName"));
        Assert.Contains("ILLPARK", await Names("api/TowingReasons", "TowModuleCode"));
        Assert.Contains((1, "Parade"), await List("api/SpecialEvents", "Special_Event_Id", "Description"));
        Assert.Contains((3, "Heavy Duty"), await List("api/Dispatch/GetWreckerType", "WreckerTypeId", "Description"));
        Assert.Contains((1, "Impound Lot"), await List("api/Dispatch/GetTowedTo", "TowedToId", "Description"));
        Assert.Contains((2, "South Zone"), await List("api/TowRotation", "ZoneId", "ZoneName"));
        Assert.Contains((1, "No Truck Available"), await List("api/Dispatch", "Id", "Description"));
    }

    [Fact]
    public async Task FeeDamageAndAuctionLookupsListTheirRows()
    {
        // TowFee comes back as text with two decimals, so it is compared as "150.00".
        Assert.Contains((1, "150.00"), await List("api/Rates", "Id", "TowFee"));
        Assert.Contains((1, "Cash"), await List("api/ReleasePaymentInfo", "Id", "Description"));
        Assert.Contains((1, "Police Error"), await List("api/WaiveReason", "Id", "Description"));
        Assert.Contains((1, "Parking Citation"), await List("GetTicketTypes", "TicketTypeId", "Description"));
        Assert.Contains((1, "Buyer Did Not Pay"), await List("api/Auction/RevertReasonList", "Reason_Id", "Reason_Desc"));
        var dates = await List("api/AuctionDates", "AuctionId", "AuctionDate");
        Assert.NotEmpty(dates);
        // ParseExact throws on any date not in month/day/year form, and Assert.All then fails for
        // that row.
        Assert.All(dates, d => DateTime.ParseExact(d.Item2, "MM/dd/yyyy", null));
        Assert.Contains((1, "Runs"), await List("api/AuctionSchedule", "Id", "Name"));
        Assert.Contains((2, "Dent"), await List("api/DamageType", "DamageId", "Description"));
        Assert.Contains((3, "Hood"), await List("api/Parts", "PartId", "Description"));
    }

    [Fact]
    public async Task ASavedTowCompanyGetsANewIdAndShowsInTheListAndSavingItAgainUpdatesIt()
    {
        // An eight-character random suffix keeps the name unique across runs.
        string name = "Lookup Tow " + Guid.NewGuid().ToString("N")[..8];
        // Without TowCompanyId the post inserts a row, and the answer is the new id itself rather
        // than an object.
        int id = (int)await Api.Post("api/TowCompany", new { TowCompanyName = name, Address1 = "1 Test St", City = "Austin", State = 1, Code = "LT" });
        Assert.True(id > 0);
        var companies = await Api.Get("api/TowCompany");
        // Single over the filtered rows also proves the new id appears exactly once.
        Assert.Equal(("1 Test St", "LT"), companies.Where(c => (int)c["TowCompanyId"] == id).Select(c => ((string)c["Address1"], (string)c["Code"])).Single());

        // Posting with an existing id updates that row and answers the same id.
        Assert.Equal(id, (int)await Api.Post("api/TowCompany", new { TowCompanyId = id, TowCompanyName = name + " Renamed", City = "Dallas" }));
        Assert.Contains((id, name + " Renamed"), await List("api/TowCompany", "TowCompanyId", "TowCompanyName"));
    }

    [Fact]
    public async Task SavingATowCompanyFailsWithMinusOneForAnUnknownIdOrNoName()
    {
        // An unknown id and a body without a name both answer -1 rather than an error status.
        Assert.Equal(-1, (int)await Api.Post("api/TowCompany", new { TowCompanyId = 999999, TowCompanyName = "Nobody Tow" }));
        Assert.Equal(-1, (int)await Api.Post("api/TowCompany", new { City = "Austin" }));
    }

    [Fact]
    public async Task TheDmvStatusIsTheConfiguredOne()
    {
        var status = await Api.Get("GetDMVStatus");
        Assert.Equal(("DMVStatus", "Active", true, true), ((string)status["Name"], (string)status["Value"], (bool)status["isMobileActive"], (bool)status["isWebActive"]));
    }

    [Fact]
    public async Task ListsAskedWithAMissingIdAnswerWrongInputFormat()
    {
        const string wrong = "Failure: Wrong input Format.";
        // Each empty id answers one row holding the error text; its id is -2 except for
        // StorageSection with an empty Towing_Id, which gives 0.
        Assert.Equal(new[] { (-2, wrong) }, await List("api/Model?MakeId=", "Model_Id", "Description"));
        Assert.Equal(new[] { (-2, wrong) }, await List("api/States?CountryId=", "StateId", "StateName"));
        Assert.Equal(new[] { (0, wrong) }, await List("api/StorageSection?Storage_Id=1&Towing_Id=&Select_All=1", "Section_Id", "Section_Desc"));
        Assert.Equal(new[] { (-2, wrong) }, await List("api/SectionRow?storage_Id=1&section_Id=&select_all=1", "Row_Id", "Row_Desc"));
        Assert.Equal(new[] { (-2, wrong) }, await List("api/RowSpace?storage_Id=1&row_Id=&select_all=1", "Space_Id", "Space_Desc"));
        Assert.Equal(new[] { (-2, wrong) }, await List("api/CraneOperaters?RoleId=", "UserId", "UserFullName"));
    }

    [Fact]
    public async Task ListsAskedWithAnUnknownIdAnswerNoRecordFound()
    {
        // A well-formed id with no matches answers one -2 row reading "No Record Found" rather
        // than an empty list.
        Assert.Equal(new[] { (-2, "No Record Found") }, await List("api/Model?MakeId=99", "Model_Id", "Description"));
        Assert.Equal(new[] { (-2, "No Record Found") }, await List("api/RowSpace?storage_Id=2&row_Id=1&select_all=1", "Space_Id", "Space_Desc"));
        Assert.Equal(new[] { (-2, "No Record Found") }, await List("api/CraneOperaters?RoleId=99", "UserId", "UserFullName"));
    }
}
