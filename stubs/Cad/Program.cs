// Stand-in for the SOLDAREX BizTalk WCF service (contract IDLMSWCFService, basicHttpBinding, SOAP 1.1) that the
// program's generated client (src/SOLDAREXBiztalkSrv) calls to command CAD dispatch. The service answers
// AcceptSOLDAREXRequest with a reference id, and CAD's response for it later appears in the database, where
// Mob_CAD_Get_CADResponse reads it. This plain stand-in accepts every request: it records a SUCCESS response in table
// cad_responses (the new row's cad_log_id is the reference id) with the request's tow, event type and TCN (the
// tow's TCN when the request has none), and answers that id as AcceptSOLDAREXRequestResult.
//
// Settings: listen port (first argument, else CAD_PORT, default 8092, on 127.0.0.1; Web.config's client endpoint is
// http://127.0.0.1:8092/DLMSWCFService.svc) and the PostgreSQL connection string (second argument, else CAD_PG,
// default database dc_aims on 127.0.0.1 as role ralberen). Each request is logged to standard error.
using System.Net;
using System.Text;
using System.Xml.Linq;
using Npgsql;

string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("CAD_PORT") ?? "8092";
string pg = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("CAD_PG")
    ?? "Host=127.0.0.1;Port=5432;Database=dc_aims;Username=ralberen;Password=ralberen";
const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.Error.WriteLine($"SOLDAREX service on port {port}");

while (true)
{
    var ctx = listener.GetContext();
    var req = ctx.Request;
    int status = 200;
    string answer;
    try
    {
        if (req.HttpMethod != "POST" || !req.Url.AbsolutePath.EndsWith("/DLMSWCFService.svc", StringComparison.OrdinalIgnoreCase))
            throw new FileNotFoundException($"no endpoint {req.HttpMethod} {req.Url.AbsolutePath}");
        var body = XDocument.Load(req.InputStream).Root.Element(XName.Get("Body", Soap));
        var call = body?.Elements().FirstOrDefault(e => e.Name.LocalName == "AcceptSOLDAREXRequest")
            ?? throw new InvalidDataException("the body holds no AcceptSOLDAREXRequest");
        // SOLDAREXData (TowId, TCN, EventTypeCode, UserId) and TowStatus (TCN) as the data contract serializer writes them
        string Field(string parent, string name) => call.Descendants().Where(e => e.Name.LocalName == parent)
            .Elements().FirstOrDefault(e => e.Name.LocalName == name && !e.IsEmpty)?.Value;
        int? towId = int.TryParse(Field("SOLDAREXData", "TowId"), out int t) && t > 0 ? t : null;
        int? userId = int.TryParse(Field("SOLDAREXData", "UserId"), out int u) && u > 0 ? u : null;
        string eventType = Field("SOLDAREXData", "EventTypeCode");
        string tcn = Field("SOLDAREXData", "TCN") is { Length: > 0 } s ? s : Field("TowStatus", "TCN");

        using var conn = new NpgsqlConnection(pg);
        conn.Open();
        using var cmd = new NpgsqlCommand(
            "WITH n AS (SELECT nextval(pg_get_serial_sequence('cad_responses', 'cad_log_id'))::int AS id) " +
            "INSERT INTO cad_responses (cad_log_id, reference_id, towing_id, event_type_code, tcn, status_code, " +
            "cad_response_message, created_by) " +
            "SELECT n.id, n.id::text, $1, $2, COALESCE(NULLIF($3, ''), (SELECT tcn FROM tows WHERE towing_id = $1)), " +
            "'SUCCESS', COALESCE($2, 'Request') || ' accepted by CAD', $4 FROM n RETURNING cad_log_id", conn);
        cmd.Parameters.Add(new NpgsqlParameter<int?> { TypedValue = towId, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer });
        cmd.Parameters.Add(new NpgsqlParameter { Value = (object)eventType ?? DBNull.Value, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text });
        cmd.Parameters.Add(new NpgsqlParameter { Value = (object)tcn ?? DBNull.Value, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text });
        cmd.Parameters.Add(new NpgsqlParameter<int?> { TypedValue = userId, NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Integer });
        int refId = (int)cmd.ExecuteScalar();
        Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {eventType ?? "(no event)"} tow {towId} TCN {tcn} -> reference id {refId}");
        answer = $"<s:Envelope xmlns:s=\"{Soap}\"><s:Body><AcceptSOLDAREXRequestResponse xmlns=\"http://tempuri.org/\">" +
                 $"<AcceptSOLDAREXRequestResult>{refId}</AcceptSOLDAREXRequestResult></AcceptSOLDAREXRequestResponse></s:Body></s:Envelope>";
    }
    catch (Exception e)
    {
        status = e is FileNotFoundException ? 404 : 500;
        Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} error: {e.Message}");
        answer = $"<s:Envelope xmlns:s=\"{Soap}\"><s:Body><s:Fault><faultcode>s:Server</faultcode>" +
                 $"<faultstring>{System.Security.SecurityElement.Escape(e.Message)}</faultstring></s:Fault></s:Body></s:Envelope>";
    }
    byte[] bytes = Encoding.UTF8.GetBytes(answer);
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "text/xml; charset=utf-8";
    ctx.Response.ContentLength64 = bytes.Length;
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}
