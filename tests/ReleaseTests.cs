/*
 * Covers the release side of a tow: the fees computed for a received tow, saving, waiving and
 * deleting fee lines, paying, releasing, and the receipt and tow slip files. Fees reads GET
 * api/Rates, SaveFees posts those lines back, and Pay posts a release with a cash and a card
 * payment. Most tests therefore run receive, fees, save and pay in that order. Lines with
 * Actual_Id 0 are computed but not stored; saving gives them ids.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

public class ReleaseTests
{
    /// <summary>
    /// Taken once from the local clock in month/day/year form, which the release answers echo back.
    /// </summary>
    private static readonly string Today = DateTime.Now.ToString("MM/dd/yyyy");

    private static async Task<int> ReceivedTow() => (int)(await Flows.ReceiveNewTow())["TowingId"];

    private static async Task<JArray> Fees(int towingId) => (JArray)await Api.Get($"api/Rates?TowingId={towingId}");

    /// <summary>Saves fee lines as the release clerk does: the lines as GET api/Rates answers them, by user 1.</summary>
    private static async Task SaveFees(IEnumerable<JToken> lines)
    {
        // Each line is cloned so that setting Modified_By leaves the caller's tokens unchanged;
        // the saved lines later read the modifier back as "admin".
        var body = lines.Select(l => { var line = (JObject)l.DeepClone(); line["Modified_By"] = 1; return line; }).ToList();
        Assert.Equal("Success", (string)(await Api.Post("api/Rates", body))["Message"]);
    }

    /// <summary>Releases the tow to its owner, paid in cash and by card.</summary>
    private static async Task<JToken> Pay(int towingId, double cash, double card) => await Api.Post("api/ReleasePaymentInfo", new
    {
        TowingId = towingId, ReleasedBy = "admin", ReleasedDate = Today, ReleasedTime = "09:15 AM",
        ReleasedTo = "Olive Owner", OwnerFirstName = "Olive", OwnerId = 0, Address1 = "1 Elm St", DLNumber = "D1234567",
        CityName = "Austin", Zip = "78701", ReleasePhoneNum = "555-0199", State = 1, ReleaseSignature = new byte[] { 1, 2, 3 },
        ActionTaken = "Released to owner",
        PaymentStruct = new[]
        {
            new { TowingId = towingId, PaymentId = 0, PaymentTypeId = 1, PaymentAmount = cash, CreatedBy = 1, PayeeType = 1, PayeeId = 0, OtherPayee = (string)null },
            new { TowingId = towingId, PaymentId = 0, PaymentTypeId = 2, PaymentAmount = card, CreatedBy = 1, PayeeType = 1, PayeeId = 0, OtherPayee = "" }
        }
    });

    [Fact]
    public async Task AReceivedTowIsChargedItsTowingStorageAndAdministrativeFees()
    {
        int id = await ReceivedTow();

        var computed = await Fees(id);
        // Three charges, ids 1 to 3, all still unsaved (Actual_Id 0).
        Assert.Equal(new[] { 1, 2, 3 }, computed.Select(l => (int)l["Charge_Id"]));
        Assert.All(computed, l => Assert.Equal(0, (int)l["Actual_Id"]));
        Assert.Equal(new[] { 150m, 25m, 50m }, computed.Select(l => (decimal)l["Rate"]));
        // The second line's quantity is "1", so each total equals its rate: 150 + 25 + 50 = 225.
        Assert.Equal("1", (string)computed[1]["Quantity"]);
        Assert.Equal(225m, computed.Sum(l => (decimal)l["Total"]));

        await SaveFees(computed);

        var saved = await Fees(id);
        Assert.Equal(new[] { 1, 2, 3 }, saved.Select(l => (int)l["Charge_Id"]));
        // After saving, each line has a stored id and the sum is still 225.
        Assert.All(saved, l => Assert.True((int)l["Actual_Id"] > 0));
        Assert.All(saved, l => Assert.Equal("admin", (string)l["Modified_By"]));
        Assert.Equal(225m, saved.Sum(l => (decimal)l["Total"]));
    }

    [Fact]
    public async Task AWaivedFeeCostsNothingAndADeletedFeeIsGone()
    {
        int id = await ReceivedTow();
        // Waiving the full 50 of charge 3 sets its Total to 0.
        var admin = (JObject)(await Fees(id)).Single(l => (int)l["Charge_Id"] == 3).DeepClone();
        admin["Waive_Reason"] = "Hardship";
        admin["Waive_Amount"] = 50;
        admin["Total"] = 0;
        // A bare line with Charge_Id 6 and Actual_Id 0 adds that charge; the server fills in its
        // description and its 35 amount.
        await SaveFees(new JToken[] { admin, new JObject { ["Towing_Id"] = id, ["Charge_Id"] = 6, ["Actual_Id"] = 0 } });

        var fees = await Fees(id);
        var waived = fees.Single(l => (int)l["Charge_Id"] == 3);
        // The waived line keeps ActualAmount 50, while Total and ActualSubtotal drop to 0.
        Assert.Equal((0m, 50m, 3, 50m, 0m), ((decimal)waived["Total"], (decimal)waived["Waive_Amount"], (int)waived["Waive_Category"],
            (decimal)waived["ActualAmount"], (decimal)waived["ActualSubtotal"]));
        var lien = fees.Single(l => (int)l["Charge_Id"] == 6);
        Assert.Equal(("Lien Processing Fee", 35m), ((string)lien["Description"], (decimal)lien["Total"]));

        // Flag=1 deletes by the stored Actual_Id: the first call answers StatusId 1, and a repeat
        // answers 0 because the line is gone.
        string delete = $"api/Rates?Id={(int)lien["Actual_Id"]}&Flag=1";
        Assert.Equal(1, (int)(await Api.Get(delete))["StatusId"]);
        Assert.DoesNotContain(await Fees(id), l => (int)l["Charge_Id"] == 6);
        Assert.Equal(0, (int)(await Api.Get(delete))["StatusId"]);
    }

    [Fact]
    public async Task PayingForATowRecordsItsReleaseAndPayments()
    {
        int id = await ReceivedTow();
        await SaveFees(await Fees(id));
        // Before payment the release list for the tow holds one placeholder row with Towing_Id -2.
        Assert.Equal(-2, (int)(await Api.Get($"api/ReleaseTows?TowingId={id}"))[0]["Towing_Id"]);

        // 200 in cash plus 25 by card covers the 225 in fees.
        Assert.Equal("Success", (string)(await Pay(id, 200, 25))["Message"]);

        var paid = await Api.Get($"api/ReleasePaymentInfo?TowingId={id}");
        Assert.Equal(("Olive Owner", Today, "09:15 AM", "D1234567", "AQID"), ((string)paid["ReleasedTo"],
            (string)paid["ReleasedDate"], (string)paid["ReleasedTime"], (string)paid["DLNumber"], (string)paid["ReleaseSignature"]));
        Assert.NotEmpty((string)paid["ReceiptNo"]);
        // Payments come back in the order posted: type 1 (cash) first, then type 2 (card).
        Assert.Equal(new[] { (1, 200.0), (2, 25.0) }, paid["PaymentStruct"].Select(p => ((int)p["PaymentTypeId"], (double)p["PaymentAmount"])));
        var release = (await Api.Get($"api/ReleaseTows?TowingId={id}")).Single();
        // The posted State 1 reads back as TX and PayeeType 1 as Owner; PayeeName is the owner's
        // first name.
        Assert.Equal((id, "TX", "Owner", "Olive"), ((int)release["Towing_Id"], (string)release["State"], (string)release["PayeeType"], (string)release["PayeeName"]));
        Assert.Equal(new[] { 1, 2, 3 }, release["ReleaseFeeStruct"].Select(l => (int)l["Charge_Id"]));
        // With Towing= instead of TowingId= the endpoint answers fee lines whose totals add up to
        // 225.
        Assert.Equal(225.0, (await Api.Get($"api/ReleaseTows?Towing={id}")).Sum(l => (double)l["Total"]));
    }

    [Fact]
    public async Task ADispatchedTowReleasedFromTheImpoundLeavesItsSpaceAndShowsAmongReleasedVehicles()
    {
        int id = (int)(await Flows.Receive((int)(await Flows.DispatchTow())["TowingId"]))["TowingId"];
        await SaveFees(await Fees(id));
        await Pay(id, 225, 0);

        // Releasing from the impound after payment marks the tow Released and frees its space
        // (Space_Id 0).
        var answer = await Api.Post("api/ImpoundRelease", new { TowingId = id, DriverMode = 1, UserId = 1, ImpReleaseDate = Today + " 10:00" });

        Assert.Equal("Success", (string)answer["Message"]);
        var tow = (await Api.Get($"api/TowDetail?Towing_Id={id}")).Single();
        Assert.Equal(("Released", 0), ((string)tow["Status"], (int)tow["Space_Id"]));
        var listed = (await Api.Get("api/ReleaseTows")).Single(t => (int)t["Towing_Id"] == id);
        // ReleaseDate joins the date and time given in Pay, not the 10:00 impound release time.
        Assert.Equal(("Released", "admin", Today + " 09:15 AM"), ((string)listed["Status"], (string)listed["ReleaseBy"], (string)listed["ReleaseDate"]));
    }

    [Fact]
    public async Task TheReceiptIsAPdfAndTheTowSlipAnImageNamedForTheTow()
    {
        int id = await ReceivedTow();

        // The receipt arrives as base64 text; ASCII decoding is enough to find the PDF header and
        // the plain text markers.
        var receipt = Convert.FromBase64String((string)(await Api.Get($"api/ReleaseReceipt?TowingId={id}"))["Receipt"]);
        string pdf = System.Text.Encoding.ASCII.GetString(receipt);
        Assert.StartsWith("%PDF", pdf);
        Assert.Contains("Print_Receipt", pdf);
        Assert.Contains($"Towing_Id: {id}", pdf);

        // Send returns the raw response, so the headers and bytes can be read; the file name
        // carries the towing id.
        var slip = await Api.Send(HttpMethod.Get, $"api/Barcode?Towingid={id}");
        Assert.True(slip.IsSuccessStatusCode);
        Assert.Equal($"TowSlip{id}", slip.Content.Headers.ContentDisposition.FileName);
        // Only the first four bytes are compared, the start of the PNG file signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, (await slip.Content.ReadAsByteArrayAsync()).Take(4));
    }
}
