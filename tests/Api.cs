/*
 * Sends HTTP requests to the running program for the tests through one shared HttpClient. Send
 * builds each request, adding the CorpusAuth header unless auth is null and a JSON body when one
 * is given; Get and Post pass the response to Json, which fails the test on a non-success status
 * and otherwise parses the body. Test parallelization is off for the assembly, so test collections
 * run one after another.
 */
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RalbeRen.Tests;

/// <summary>Calls the started program over HTTP as its callers do, with the CorpusAuth header.</summary>
public static class Api
{
    public const string User = "admin";
    public const string Password = "Admin@123";
    /// <summary>The CorpusAuth header every request carries: user name and password.</summary>
    public const string Auth = User + ":" + Password;

    /// <summary>
    /// Redirects are not followed, so a 3xx answer reaches Json and fails the test as a non-success
    /// status.
    /// </summary>
    private static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
    {
        // The trailing slash matters: a relative path such as api/Dispatch then resolves under
        // this base.
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("APP_URL") ?? "http://127.0.0.1:8080/"),
        Timeout = TimeSpan.FromMinutes(3)
    };

    public static async Task<HttpResponseMessage> Send(HttpMethod method, string path, object body = null, string auth = Auth)
    {
        var request = new HttpRequestMessage(method, path);
        // Passing auth as null sends no header at all.
        if (auth != null) request.Headers.TryAddWithoutValidation("CorpusAuth", auth);
        if (body != null) request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        return await client.SendAsync(request);
    }

    public static async Task<JToken> Get(string path, string auth = Auth) => await Json(await Send(HttpMethod.Get, path, null, auth));

    public static async Task<JToken> Post(string path, object body, string auth = Auth) => await Json(await Send(HttpMethod.Post, path, body, auth));

    /// <summary>A stand-in's output: the path in <paramref name="variable"/>, else <paramref name="name"/> in the start command's .run folder.</summary>
    public static string RunPath(string variable, string name) => Environment.GetEnvironmentVariable(variable)
        ?? Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", ".run", name));

    public static async Task<JToken> Json(HttpResponseMessage response)
    {
        string text = await response.Content.ReadAsStringAsync();
        // The failure message carries the status code, the request URI and the body.
        Xunit.Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} {response.RequestMessage.RequestUri}: {text}");
        // An empty body gives null rather than a parse error.
        return string.IsNullOrEmpty(text) ? null : JToken.Parse(text);
    }
}
