/*
 * Requests each server-rendered page without the authorization token and expects a 200 answer
 * whose HTML holds the page's h1 title. It then checks that posting the Search edit form redirects
 * to the Search index.
 */
using System.Net;
using Xunit;

namespace RalbeRen.Tests;

public class PageTests
{
    [Theory]
    [InlineData("", "Home")]
    [InlineData("Search", "Search")]
    [InlineData("Search/Details/5", "Search Details")]
    [InlineData("Search/Create", "Search Create")]
    [InlineData("Search/Edit/5", "Search Edit")]
    [InlineData("Search/Delete/5", "Search Delete")]
    [InlineData("DirectUpload", "Direct Upload")]
    [InlineData("FormUpload", "Form Upload")]
    public async Task EachPageAnswersWithItself(string path, string title)
    {
        // With auth: null no token is sent; these pages still answer, while api/values refuses
        // such a request.
        var response = await Api.Send(HttpMethod.Get, path, auth: null);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains("<h1>" + title + "</h1>", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task ASearchFormPostRedirectsToIndex()
    {
        var response = await Api.Send(HttpMethod.Post, "Search/Edit/5", new { }, auth: null);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/Search", response.Headers.Location.OriginalString);
    }
}
