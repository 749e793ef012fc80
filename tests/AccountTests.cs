using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RalbeRen.Tests;

/// <summary>
/// Forgot password, forgot user name and reset password (on the seed user clerk1, so admin's password stays),
/// user permissions, complaints and agency communications. The mails are read from the outbox of the e-mail API
/// stand-in: OUTBOX, else the start command's .run/outbox in the repository.
/// </summary>
public class AccountTests
{
    /// <summary>
    /// Mails are matched by exact equality with ClerkEmail, so it has to be the address stored for
    /// clerk1, or every mail assertion finds nothing.
    /// </summary>
    private const string Clerk = "clerk1", ClerkEmail = "clerk1+desk@localhost";

    private static readonly string Outbox = Api.RunPath("OUTBOX", "outbox");

    /// <summary>Runs the job; answers its answer and the mails to <paramref name="to"/> it left in the outbox.</summary>
    private static async Task<(JToken Answer, JObject[] Mails)> WithMails(string to, Func<Task<JToken>> job)
    {
        // The snapshot is by file name only, so a file rewritten under a name that already existed
        // is not seen as new. Order() sorts the new files by path, which puts the mails in
        // file-name order.
        var before = Directory.GetFiles(Outbox).ToHashSet();
        var answer = await job();
        var mails = Directory.GetFiles(Outbox).Where(f => !before.Contains(f)).Order()
            .Select(f => JObject.Parse(File.ReadAllText(f))).Where(m => (string)m["ToReceipent"] == to).ToArray();
        return (answer, mails);
    }

    /// <summary>The address and token of the mail's reset link, read as the reset page reads its query string.</summary>
    private static (string Email, string Token) ResetLink(JObject mail)
    {
        // The pattern takes everything after "?" up to a double quote or "<", which is the query
        // string whether the link sits in an href or in the text. If nothing matches, the group is
        // empty, E and Token come back null, and the assertions that follow fail.
        var query = System.Web.HttpUtility.ParseQueryString(Regex.Match((string)mail["Body"], @"/FrmResetPassword\.aspx\?([^""<]+)").Groups[1].Value);
        return (query["E"], query["Token"]);
    }

    private static Task<JToken> ForgotPassword(string user) => Api.Post("api/Register/SendToken?UserName=" + user, null);

    [Fact]
    public async Task ForgotPasswordMailsTheUserAResetLink()
    {
        var (answer, mails) = await WithMails(ClerkEmail, () => ForgotPassword(Clerk));
        Assert.Equal(1, (int)answer);
        var mail = Assert.Single(mails);
        Assert.Equal("FOR", (string)mail["Code"]);
        Assert.Contains("Dear Cleo Clerk,", (string)mail["Body"]);
        Assert.Equal(ClerkEmail, ResetLink(mail).Email);
        Assert.NotEmpty(ResetLink(mail).Token);

        // An unknown user name answers -2 rather than an HTTP error.
        Assert.Equal(-2, (int)await ForgotPassword("nobody"));
    }

    [Fact]
    public async Task ForgotUserNameMailsTheUserNameAndAResetLink()
    {
        var (answer, mails) = await WithMails(ClerkEmail,
            () => Api.Post("api/ForgotUsername/SendToken", new { FirstName = "Cleo", LastName = "Clerk", EmailId = ClerkEmail }));
        Assert.Equal(1, (int)answer);
        var mail = Assert.Single(mails);
        Assert.Equal("USR", (string)mail["Code"]);
        Assert.Contains("<b>" + Clerk + "</b>", (string)mail["Body"]);
        Assert.Equal(ClerkEmail, ResetLink(mail).Email);
        Assert.NotEmpty(ResetLink(mail).Token);

        Assert.Equal(-2, (int)await Api.Post("api/ForgotUsername/SendToken", new { FirstName = "Cleo", LastName = "Clerk", EmailId = "nobody@localhost" }));
    }

    [Fact]
    public async Task ResetPasswordSetsTheNewPasswordOnlyForTheMailedToken()
    {
        var (_, sent) = await WithMails(ClerkEmail, () => ForgotPassword(Clerk));
        var (email, token) = ResetLink(Assert.Single(sent));
        // The random suffix gives a different password on each run, for example Clerk@4821, and it
        // keeps an upper-case letter, a symbol and digits.
        string password = "Clerk@" + Random.Shared.Next(1000, 9999);
        Task<JToken> Reset(string t) =>
            Api.Post($"api/ResetPassword/ResetPwd?EmailId={Uri.EscapeDataString(email)}&Password={password}&Token={Uri.EscapeDataString(t)}", null);

        // The wrong token is tried first and answers -1. The real token still works afterwards,
        // which shows that a failed try does not use the token up.
        Assert.Equal(-1, (int)await Reset(token + "x"));
        var (answer, mails) = await WithMails(ClerkEmail, () => Reset(token));
        // Here the reset answers 5, the same number that the login below returns as clerk1's
        // UserId.
        Assert.Equal(5, (int)answer);
        Assert.Equal("CHG", (string)Assert.Single(mails)["Code"]);

        var login = await Api.Post("api/Register", new { UserName = Clerk, Password = password, Pin = 0 }, Clerk + ":" + password);
        Assert.Equal((5, "Success"), ((int)login["UserId"], (string)login["Message"]));
    }

    [Fact]
    public async Task UserPermissionsAreThoseOfTheUsersRoleOnThePage()
    {
        async Task<int[]> PerIds(int user) =>
            (await Api.Get($"api/TowRotation?PageId=1&UserId={user}")).Select(p => (int)p["Per_Id"]).ToArray();
        // Users 1 and 2 get different permission ids on page 1, and the order is compared exactly.
        Assert.Equal(new[] { 1, 2, 3 }, await PerIds(1));
        Assert.Equal(new[] { 5, 6 }, await PerIds(2));
    }

    [Fact]
    public async Task AComplaintIsSavedAndConfirmedByMail()
    {
        // A fresh address on each run means the recipient filter picks up only this run's
        // confirmation mail.
        string email = $"complainer{Guid.NewGuid():N}@localhost";
        var (answer, mails) = await WithMails(email, () => Api.Post("api/complaint/SaveComplaintDetails", new
        {
            Complaint_Type_Id = 1, Name = "Cora & Cal Complainer", Email = email, Phone = "555-0199",
            ComplaintDate = "2026-01-02 10:00", Description = "Towed from my own driveway"
        }));
        Assert.True((int)answer["Id"] > 0);
        Assert.Equal("Success", (string)answer["result"]);
        // The name is HTML-encoded in the mail body, so "&" arrives as "&amp;".
        Assert.Contains("Dear Cora &amp; Cal Complainer,", (string)Assert.Single(mails)["Body"]);
    }

    [Fact]
    public async Task AnAgencyCommunicationIsSavedAndAMissingOneIsAnError()
    {
        var answer = await Api.Post("Communication/SaveAgencyCommunication", new
        {
            AgencyGuid = Guid.NewGuid().ToString(), communicationType = "Phone", communicationDate = "2026-01-02",
            communicationTime = "10:00", receivedBy = "admin", comment = "Asked about a tow", actiontaken = "Answered",
            communicationStatus = "Closed", createdBy = "admin", subject = "Tow inquiry", screen = "Dashboard"
        });
        Assert.Equal((1, "Success"), ((int)answer["Id"], (string)answer["result"]));

        // A post with no body gives status 500 rather than an answer object.
        var missing = await Api.Send(HttpMethod.Post, "Communication/SaveAgencyCommunication");
        Assert.Equal(HttpStatusCode.InternalServerError, missing.StatusCode);
    }
}
