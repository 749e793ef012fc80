/*
 * Sends requests with a chosen authorization string and checks the status code and raw body text
 * that the request check answers with. Call posts an empty object for POST and no body otherwise.
 */
using System.Net;
using Xunit;

namespace RalbeRen.Tests;

/// <summary>The request check (ApplicationAuthenticationHandler), which looks the user up with Mob_ValidateUser.</summary>
public class AuthTests
{
    private static async Task<(HttpStatusCode, string)> Call(HttpMethod method, string path, string auth)
    {
        var response = await Api.Send(method, path, method == HttpMethod.Post ? new { } : null, auth);
        return (response.StatusCode, await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task EveryRequestNeedsAKnownUserAndItsRightPassword()
    {
        // An unknown user, a user with no password part and a wrong password all get the same
        // BadRequest text.
        Assert.Equal((HttpStatusCode.BadRequest, "Invalid Authorization-Token"), await Call(HttpMethod.Get, "api/values", "nobody:" + Api.Password));
        Assert.Equal((HttpStatusCode.BadRequest, "Invalid Authorization-Token"), await Call(HttpMethod.Get, "api/values", Api.User));
        Assert.Equal((HttpStatusCode.BadRequest, "Invalid Authorization-Token"), await Call(HttpMethod.Get, "api/values", Api.User + ":Admin@124"));
    }

    [Fact]
    public async Task RegisterNeedsTheUserAndItsRightPassword()
    {
        // With the right credentials, only the absence of a token error is checked, not the status
        // code.
        var (_, passed) = await Call(HttpMethod.Post, "api/Register", Api.Auth);
        Assert.DoesNotContain("Authorization-Token", passed);
        Assert.Equal((HttpStatusCode.BadRequest, "Invalid Authorization-Token"), await Call(HttpMethod.Post, "api/Register", Api.User + ":Admin@124"));
        // A user with no password part answers "Missing" on api/Register but "Invalid" on
        // api/values.
        Assert.Equal((HttpStatusCode.BadRequest, "Missing Authorization-Token"), await Call(HttpMethod.Post, "api/Register", Api.User));
    }
}
