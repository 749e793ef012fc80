/*
 * Exercises the dispatch paths. These are the main dispatch through Flows.DispatchTow, and status
 * changes by dispatch id, by TCN and by agency GUID. They also cover workflow and wrecker-tracking
 * intake posted by name, TowModule intake that is also logged for CAD, driver positions, per-user
 * notifications and tow rotations. Most tests make a tow with a new plate and VIN and then read it
 * back. The reading goes through Dispatch, by dispatch id, or Search, by plate. Both helpers throw
 * unless exactly one row comes back.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

public class DispatchTests
{
    /// <summary>The CAD stand-in's log of the requests it took: CAD_LOG, else the start command's .run/cad.log.</summary>
    private static readonly string CadLog = Api.RunPath("CAD_LOG", "cad.log");

    /// <summary>
    /// Reads one dispatch by its id. Single fails the test if the id matches no row or more than
    /// one.
    /// </summary>
    private static async Task<JToken> Dispatch(int dispatchId) => (await Api.Get($"api/Dispatch?id={dispatchId}&UserId=1")).Single();

    /// <summary>
    /// Every filter except TAG is sent empty, so the plate alone selects the tow.
    /// </summary>
    private static async Task<JToken> Search(string tag) => (await Api.Get(
        $"api/SearchTows?TAG={tag}&VIN=&TCN=&TowStartDate=&TowEndDate=&LocationId=&LocType=&storage_Status_Id=&event_Id=&crash_Id=&case_Id=")).Single();

    /// <summary>
    /// A TowModule request body. Id is a new random six-digit string on each call, and make can be
    /// changed to test an unknown name.
    /// </summary>
    private static object TowModuleTow(string tag, string make = "Toyota") => new
    {
        Id = new Random().Next(100000, 999999).ToString(), TowType = "impound", TowTruckId = "T-101", TowReason = "ILLPARK",
        Make = make, Model = "Camry", Color = "Black", Year = "2016", LicensePlate = tag,
        LicensePlateState = "Texas", TowFromLocation = "500 Lamar Blvd", TowTruckType = "Flatbed",
        TowTruckOperatorName = "Dan Driver", TowCompany = "Ace Towing"
    };

    [Fact]
    public async Task ADispatchedTowGetsANewTcnAndReadsBack()
    {
        var sent = await Flows.DispatchTow();

        Assert.Equal("Success", (string)sent["Message"]);
        Assert.Equal(1, (int)sent["WreckerId"]);
        // The dispatch answer carries the dispatch id in StatusId, and that id is used to read the
        // dispatch back.
        var d = await Dispatch((int)sent["StatusId"]);
        Assert.Equal((string)sent["TCN"], (string)d["Tcn"]);
        Assert.Equal((int)sent["TowingId"], (int)d["TowingId"]);
        Assert.Equal("Ace Towing", (string)d["TowCompanyName"]);
        Assert.Equal("Illegally Parked", (string)d["TowReason"]);
        Assert.Equal(1, (int)d["StatusId"]);
        // A second dispatch gets a different TCN.
        Assert.NotEqual((string)sent["TCN"], (string)(await Flows.DispatchTow())["TCN"]);
    }

    [Fact]
    public async Task DriverStatusChangesShowInTheDispatchTimings()
    {
        int id = (int)(await Flows.DispatchTow())["StatusId"];

        // Dates are posted as "yyyy-MM-dd HH:mm:ss" and come back as "MM/dd/yyyy hh:mm AM/PM".
        // Status 2 fills AcceptedDate and status 3 fills ArrivalDate. The dispatch keeps the last
        // status posted, here 3.
        var saved = await Api.Post("api/Dispatch/SaveDispatchStatus", new { dispatchId = id, statusId = 2, date = "2026-03-01 10:07:00", ModifiedBy = "driver1" });
        await Api.Post("api/Dispatch/SaveDispatchStatus", new { dispatchId = id, statusId = 3, date = "2026-03-01 10:30:00", ModifiedBy = "driver1" });

        Assert.Equal("Success", (string)saved["ErrorMessage"]);
        var timings = (await Api.Get($"api/Dispatch/GetDispatchTimings?dispatchId={id}")).Single();
        Assert.Equal("03/01/2026 10:07 AM", (string)timings["AcceptedDate"]);
        Assert.Equal("03/01/2026 10:30 AM", (string)timings["ArrivalDate"]);
        Assert.Equal(3, (int)(await Dispatch(id))["StatusId"]);
    }

    [Fact]
    public async Task ARejectionByTcnAnswersTheCompanyAndOtherStatusesDoNot()
    {
        var sent = await Flows.DispatchTow();

        // Status updates keyed by TCN. The answer's Status comes back as a string.
        var accepted = await Api.Post("api/Request/SaveDispatchStatus", new { TCN = (string)sent["TCN"], Status = 2 });
        var rejected = await Api.Post("api/Request/SaveDispatchStatus", new { TCN = (string)sent["TCN"], Status = 5, RejectionReason = "No truck available" });
        var unknown = await Api.Post("api/Request/SaveDispatchStatus", new { TCN = "NO-SUCH-TCN", Status = 2 });

        Assert.Equal("2", (string)accepted["Status"]);
        // Only the rejection (status 5) carries company details, and its RecordId is the dispatch
        // id as a string.
        Assert.Null((string)accepted["TowCompany"]);
        Assert.Equal("5", (string)rejected["Status"]);
        Assert.Equal("Ace Towing", (string)rejected["TowCompany"]);
        Assert.Equal("555-0100", (string)rejected["Phone"]);
        Assert.Equal("100 Congress Ave", (string)rejected["TowedFrom"]);
        Assert.Equal((string)sent["StatusId"], (string)rejected["RecordId"]);
        Assert.NotEmpty((string)rejected["TCGuid"]);
        Assert.NotEmpty((string)rejected["SLGuid"]);
        Assert.Equal(5, (int)(await Dispatch((int)sent["StatusId"]))["StatusId"]);
        // An unknown TCN answers Status "0" rather than failing.
        Assert.Equal("0", (string)unknown["Status"]);
    }

    [Fact]
    public async Task AWorkflowTowResolvesNamesAndTakesVehicleInfoAndStatusByItsRecord()
    {
        var (tag, vin) = Flows.NewVehicle();
        // The workflow tow is posted with names rather than ids, and the saved answer gives the
        // record id and agency GUID used by the calls below.
        var saved = await Api.Post("Dispatch/SaveNewTow", new
        {
            TowCompanyRecordId = "ACE-" + tag, DispatchStatusId = 1, TowCompanyName = "Ace Towing", TowReasonName = "Accident",
            TowedFromLocation = "I-35 mile 230", ImpoundLotName = "North Storage Lot", UserName = "admin", LicensePlate = tag,
            VIN = vin, MakeName = "Honda", ModelName = "Civic", TopColorName = "Red", Year = 2019, LicenseStateName = "Texas",
            AgencyName = "Austin PD", ZoneName = "South Zone"
        });
        string record = (string)saved["DispatchRecordId"];

        // Updates the vehicle by record number with a changed plate, state, model, year and
        // colour. The dispatch read later stores ids for these fields, not names.
        var info = await Api.Post("api/Dispatch/SaveVehicleInfoDispatch", new
        {
            RecordNum = record, LicensePlate = tag + "X", Vin = vin, State = "CA", Make = "Honda", Model = "Accord", Year = 2020,
            TopColor = "Blue", TowCompany = "Ace Towing"
        });
        // A status set by AgencyGuid takes an ISO date and shows as AcceptedDate. An unknown GUID
        // answers 500.
        var status = await Api.Post("Dispatch/SaveDispatchStatusByRecord", new { AgencyGuid = (string)saved["AgencyGuid"], StatusId = 2, Date = "2026-03-02T09:00:00" });
        var eta = await Api.Post("api/DriverLocation/UpdateETAtoPickUpLocation", new { AgencyGUID = (string)saved["AgencyGuid"], DriverETA = "12 min" });

        Assert.Equal("Success", (string)saved["Result"]);
        Assert.Equal("Success", (string)info["result"]);
        Assert.Equal("Success", (string)status["result"]);
        Assert.Equal("1", (string)eta["Id"]);
        // The workflow record id doubles as the dispatch id, so it can be parsed and read back
        // through Dispatch.
        var d = await Dispatch(int.Parse(record));
        Assert.Equal((int)saved["TowingId"], (int)d["TowingId"]);
        Assert.Equal("Accident", (string)d["TowReason"]);
        Assert.Equal(2, (int)d["Storage_Lot"]);
        Assert.Equal(tag + "X", (string)d["Tag"]);
        Assert.Equal(2, (int)d["State"]);
        Assert.Equal(6, (int)d["Model"]);
        Assert.Equal(5, (int)d["Color"]);
        Assert.Equal(2, (int)d["StatusId"]);
        Assert.Equal("03/02/2026 09:00 AM", (string)(await Api.Get($"api/Dispatch/GetDispatchTimings?dispatchId={record}")).Single()["AcceptedDate"]);
        var unknown = await Api.Send(HttpMethod.Post, "Dispatch/SaveDispatchStatusByRecord", new { AgencyGuid = "no-such-guid", StatusId = 2, Date = "2026-03-02T09:00:00" });
        Assert.Equal(500, (int)unknown.StatusCode);
    }

    [Fact]
    public async Task AWreckerTrackingTowGetsItsTcnAsRecordId()
    {
        var (tag, vin) = Flows.NewVehicle();

        // TowingId 0 makes a new tow. The answer's RecordId equals the TCN that Search finds, not
        // the posted "WT-" value.
        var saved = await Api.Post("Dispatch/WTSaveNewTow", new
        {
            TowingId = 0, VehicleTypeName = "Car", RecordId = "WT-" + tag, Vin = vin, LicensePlate = tag, StateName = "Texas",
            Year = "2013", MakeName = "Toyota", ModelName = "Corolla", TopColorName = "Silver", UserName = "admin",
            TowedFromAddress = "12 Oak St", StorageLotName = "Main Impound Lot", TowReasonName = "Abandoned Vehicle",
            TowCompanyName = "Best Wreckers", TowTypeName = "Impound", VehicleTowedDateTime = "2026-03-03 08:00", WTGUID = "wt-" + tag
        });

        Assert.Equal("Success", (string)saved["Result"]);
        var tow = await Search(tag);
        Assert.Equal((int)saved["TowingId"], (int)tow["Towing_Id"]);
        Assert.Equal((string)saved["RecordId"], (string)tow["TCN"]);
        Assert.Equal("Corolla", (string)tow["Model"]);
        Assert.Equal("Best Wreckers", (string)tow["WreckerName"]);
        Assert.Equal("Towed", (string)tow["Status"]);
    }

    [Fact]
    public async Task ATowModuleTowIsDispatchedAndSentToCad()
    {
        string tag = Flows.NewVehicle().Tag;

        // Send returns the raw response so that the 201 status can be checked alongside the body.
        var response = await Api.Send(HttpMethod.Post, "api/TowModule/todlms", TowModuleTow(tag));

        var answer = await Api.Json(response);
        Assert.Equal(201, (int)response.StatusCode);
        // A successful intake answers an empty response text together with the new TCN.
        Assert.Equal("", (string)answer["response"]);
        var tow = await Search(tag);
        Assert.Equal((string)answer["TCN"], (string)tow["TCN"]);
        Assert.Equal("Dispatched", (string)tow["Status"]);
        Assert.Equal("Ace Towing", (string)tow["WreckerName"]);
        // Exactly one CAD log line must contain " NEWTOW tow <id> ". The spaces around the id stop
        // tow 12 from matching a line for tow 123.
        Assert.Single(File.ReadAllLines(CadLog), l => l.Contains($" NEWTOW tow {(int)tow["Towing_Id"]} "));
    }

    [Fact]
    public async Task ATowModuleTowWithoutTheOptionalStateAndYearIsSentToCad()
    {
        string tag = Flows.NewVehicle().Tag;
        // Converts the body to a JObject so that the optional fields can be removed from it.
        var tmt = JObject.FromObject(TowModuleTow(tag));
        tmt.Remove("LicensePlateState");
        tmt.Remove("Year");

        var response = await Api.Send(HttpMethod.Post, "api/TowModule/todlms", tmt);

        Assert.Equal(201, (int)response.StatusCode);
        Assert.Equal((string)JToken.Parse(await response.Content.ReadAsStringAsync())["TCN"], (string)(await Search(tag))["TCN"]);
    }

    [Fact]
    public async Task TowModuleChecksAnswerTheEmptyFieldsAndTheUnknownNames()
    {
        // This request leaves out six mandatory fields. The answer lists them in a fixed order,
        // each followed by a comma, with code 1 and status 400.
        var missing = await Api.Send(HttpMethod.Post, "api/TowModule/todlms", new { Id = "1", TowType = "impound", Make = "Toyota" });
        // An unknown make answers status 406 and code 4, with the message text padded by spaces.
        var unknownMake = await Api.Send(HttpMethod.Post, "api/TowModule/todlms", TowModuleTow(Flows.NewVehicle().Tag, "Tesla"));

        Assert.Equal(400, (int)missing.StatusCode);
        var m = JToken.Parse(await missing.Content.ReadAsStringAsync());
        Assert.Equal("Empty Mandatory Fields: TowTruckId,TowReason,Color,TowFromLocation,TowTruckType,TowTruckOperatorName,", (string)m["response"]);
        Assert.Equal(1, (int)m["code"]);
        Assert.Equal(406, (int)unknownMake.StatusCode);
        var u = JToken.Parse(await unknownMake.Content.ReadAsStringAsync());
        Assert.Equal(" Invalid Make of Vehicle. ", (string)u["response"]);
        Assert.Equal(4, (int)u["code"]);
    }

    [Fact]
    public async Task DriverPositionsShowAsTheLatestLocationAndTheTowsRoute()
    {
        int towingId = (int)(await Flows.DispatchTow())["TowingId"];
        var start = DateTime.Now;

        // Posts two positions for driver 3 on this tow, five minutes apart.
        var saved = await Api.Post("api/DriverLocation", new[]
        {
            new { DriverId = 3, TowingId = towingId, Latitude = 30.25, Longiture = -97.75, OnLocationDate = start, CurrentStatus = true },
            new { DriverId = 3, TowingId = towingId, Latitude = 30.5, Longiture = -97.5, OnLocationDate = start.AddMinutes(5), CurrentStatus = true }
        });

        Assert.Equal("Success", (string)saved["Message"]);
        // The wrecker's location list shows only the latest position, 30.5, and marks the driver
        // as occupied.
        var current = (await Api.Get("api/DriverLocation?WreckerId=2")).Single(l => (int)l["DriverId"] == 3);
        Assert.Equal(30.5, (double)current["Latitude"]);
        Assert.Equal("YES", (string)current["IsOccupied"]);
        Assert.Equal("Best Wreckers", (string)current["WreckerName"]);
        var route = await Api.Get($"api/DriverRoute?TowingId={towingId}");
        // The route holds both positions in time order, each tagged with the driver's name.
        Assert.Equal(new[] { 30.25, 30.5 }, route.Select(p => (double)p["Latitude"]));
        Assert.All(route, p => Assert.Equal("Dora Diaz", (string)p["Name"]));
    }

    [Fact]
    public async Task ADispatchNotifiesTheCompanysUsersUntilRead()
    {
        // The comment text posted with the dispatch is what shows as SNote in the notification.
        int id = (int)(await Flows.DispatchTow("Call the owner first"))["StatusId"];
        JToken Notice(JToken list) => list.SingleOrDefault(n => (int)n["DispatchId"] == id);

        const string driver1 = "driver1:" + Api.Password;
        var notice = Notice(await Api.Get("api/Wreckers/GetWreckerNotification?UserId=2", driver1));
        // driver2, asking for user 3, sees no notice for this dispatch.
        Assert.Null(Notice(await Api.Get("api/Wreckers/GetWreckerNotification?UserId=3", "driver2:" + Api.Password)));
        // Without driver1's credentials, both reading and marking user 2's notices answer 403.
        Assert.Equal(403, (int)(await Api.Send(HttpMethod.Get, "api/Wreckers/GetWreckerNotification?UserId=2")).StatusCode);
        Assert.Equal(403, (int)(await Api.Send(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", new { RequestDetaiId = (int)notice["RequestId"], UserId = 2 })).StatusCode);
        // Once marked read, the notice stays listed with ShowNotification false. Marking the note
        // as well removes it from the list.
        await Api.Send(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", new { RequestDetaiId = (int)notice["RequestId"], UserId = 2 }, driver1);
        var read = Notice(await Api.Get("api/Wreckers/GetWreckerNotification?UserId=2", driver1));
        await Api.Send(HttpMethod.Post, "api/Wrecker/UpdateNotesNotification", new { RequestDetaiId = (int)notice["RequestId"], UserId = 2 }, driver1);

        Assert.True((bool)notice["ShowNotification"]);
        Assert.Equal("Requested", (string)notice["Status"]);
        Assert.Equal("Call the owner first", (string)notice["SNote"]);
        Assert.False((bool)read["ShowNotification"]);
        Assert.Equal("Call the owner first", (string)read["SNote"]);
        Assert.Null(Notice(await Api.Get("api/Wreckers/GetWreckerNotification?UserId=2", driver1)));
    }

    [Fact]
    public async Task ANewRotationReadsBackInOrderWithItsEffectiveDate()
    {
        // Three rows are posted, and only the first carries zone, regularity, effective date and
        // RotDays. The answer is the new rotation id as a plain number.
        int rrId = (int)await Api.Post("api/TowRotation", new object[]
        {
            new { WreckerId = 3, Status = true, ZoneId = 2, UserId = 1, IsRegular = 1, EffectiveDate = "2030-01-15", RotDays = 4 },
            new { WreckerId = 4, Status = false },
            new { WreckerId = 1, Status = true }
        });

        Assert.True(rrId > 0);
        // An empty list answers 500.
        Assert.Equal(500, (int)(await Api.Send(HttpMethod.Post, "api/TowRotation", new object[0])).StatusCode);
        var wreckers = await Api.Get($"api/TowRotation?WreckerType=&ZoneId=2&RRId={rrId}&Mode=1");
        // Inactive wrecker 4 is left out. The active wreckers are numbered 1 and 2 in the order
        // they were posted, and each carries the first row's RotDays.
        Assert.Equal(new[] { 3, 1 }, wreckers.Select(w => (int)w["WreckerId"]));
        Assert.Equal(new[] { 1, 2 }, wreckers.Select(w => (int)w["RotationOrder"]));
        Assert.All(wreckers, w => Assert.Equal(4, (int)w["RotDays"]));
        // The rotation list for the zone includes the new rotation, with its effective date read
        // back as MM/dd/yyyy.
        Assert.Contains(await Api.Get("api/TowRotation?WreckerType=1&ZoneId=2"),
            e => (int)e["RRId"] == rrId && (string)e["EffectiveDate"] == "01/15/2030");
    }
}
