/*
 * Checks that api/values answers its two sample values when the authorization token is sent, and
 * that without the token it answers 400 with "Missing Authorization-Token".
 */
using System.Net;
using Xunit;

namespace RalbeRen.Tests;

public class StartTests
{
    [Fact]
    public async Task ValuesAnswerWithTheHeaderAndAreRefusedWithoutIt()
    {
        var values = await Api.Get("api/values");
        Assert.Equal(new[] { "value1", "value2" }, values.ToObject<string[]>());

        var refused = await Api.Send(HttpMethod.Get, "api/values", auth: null);
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        Assert.Equal("Missing Authorization-Token", await refused.Content.ReadAsStringAsync());
    }
}
