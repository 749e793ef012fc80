// Stand-in for the outside e-mail API that src/Models/SmtpMail.cs posts to ({EmailApi}api/email/sendemail, an
// EmailEntity as JSON): instead of sending, it keeps each mail as a JSON file (the entity as received, with the
// time received) in an outbox folder, and answers the entity as JSON with EmailIdOut (the mail's number)
// filled in. SmtpMail reads the answer but does not look into it.
//
// Settings: listen port (first argument, else EMAILAPI_PORT, default 8091, on 127.0.0.1) and the outbox folder
// (second argument, else EMAILAPI_OUTBOX, default ./outbox). Files are named <yyyyMMddHHmmssfff>-<n>.json.
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("EMAILAPI_PORT") ?? "8091";
string outbox = Path.GetFullPath(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("EMAILAPI_OUTBOX") ?? "outbox");
Directory.CreateDirectory(outbox);
int count = Directory.GetFiles(outbox, "*.json").Length;

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.Error.WriteLine($"e-mail API on port {port}, outbox {outbox}");

while (true)
{
    var ctx = listener.GetContext();
    var req = ctx.Request;
    int status = 404;
    string answer = "{\"Message\":\"No HTTP resource was found that matches the request URI.\"}";
    try
    {
        if (req.HttpMethod == "POST" && req.Url.AbsolutePath.TrimEnd('/').Equals("/api/email/sendemail", StringComparison.OrdinalIgnoreCase))
        {
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            var mail = JsonNode.Parse(body).AsObject();
            int id = ++count;
            mail["Received"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string file = Path.Combine(outbox, $"{DateTime.Now:yyyyMMddHHmmssfff}-{id}.json");
            File.WriteAllText(file, mail.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
            Console.Error.WriteLine($"mail {id} to {mail["ToReceipent"]}: {mail["Subject"]} -> {file}");
            mail.Remove("Received");
            mail["EmailIdOut"] = id;
            status = 200;
            answer = mail.ToJsonString();
        }
    }
    catch (Exception e)
    {
        status = 400;
        answer = JsonSerializer.Serialize(new { Message = e.Message });
    }
    byte[] bytes = Encoding.UTF8.GetBytes(answer);
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "application/json; charset=utf-8";
    ctx.Response.ContentLength64 = bytes.Length;
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}
