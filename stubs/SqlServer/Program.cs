// Stand-in for Microsoft SQL Server, which the program (src/) reaches through System.Data.SqlClient, EF6 and Dapper:
// a TDS listener that those clients connect to unchanged, handing each procedure call to PostgreSQL.
//
// Settings: listen address (first argument, else SQLSERVER_LISTEN, default 127.0.0.1:1433) and the PostgreSQL
// connection string (second argument, else SQLSERVER_PG, default database dc_aims on 127.0.0.1 as role ralberen).
// Every call and error is logged to standard error.
//   dotnet run --project stubs/SqlServer -- 127.0.0.1:1433 "Host=127.0.0.1;Database=dc_aims;Username=ralberen;Password=ralberen"
//
// How a procedure becomes a PostgreSQL function (stubs/db/*.sql follow this):
// - Procedure X, dbo.X or [dbo].[X] runs function x (its name folded to lower case), called with named arguments:
//   SELECT * FROM x("username" => $1, ...). A parameter @Name is argument "name" (lower case, without @). Only the
//   parameters the call sent are passed (declare DEFAULTs for the others); a parameter sent as DEFAULT is left out.
// - Every value is passed as text of unknown type, so PostgreSQL reads it as the type the function declares:
//   strings as sent; ints and decimals in invariant form; bit as 1/0 (fits boolean and integer); datetime as
//   'yyyy-MM-dd HH:mm:ss.fffffff'; varbinary/image as bytea hex '\x...'; uniqueidentifier as its text. So declare
//   text/varchar, integer/bigint, numeric, double precision, boolean, timestamp/date, bytea, uuid as fits the caller.
// - No output parameters: the function RETURNS TABLE("ExactCase" type, ...) (or SETOF, a scalar, or void); its rows are
//   the result set, column names as PostgreSQL returns them (quote them in the C# property's case). Column types map
//   to what the C# getter reads: integer -> int, bigint -> long, smallint -> short, numeric -> decimal (scale from the
//   values), double precision -> double, real -> float, timestamp/date -> DateTime, boolean -> bool, text/varchar ->
//   string, bytea -> byte[], uuid -> Guid; anything else goes back as its text. A void function sends no result set.
// - Output parameters: the function declares them as OUT (or INOUT) arguments of the same names; the listener passes
//   only the inputs (and INOUTs), reads the one row the function returns, and sends each output parameter back by
//   name; no result set is sent then. An output parameter the function does not declare goes back as it was sent.
// - A table-valued parameter (SqlDbType.Structured, TypeName T) arrives as a jsonb array of row objects. SqlClient
//   sends no column names, so the keys are the attribute names, in order, of a composite type named t (lower case):
//   CREATE TYPE wreckerrotation AS (wreckerid int, rotationorder int); then in the function
//   SELECT * FROM jsonb_populate_recordset(NULL::wreckerrotation, rotations). An empty table arrives as '[]'.
// - A PostgreSQL error (RAISE EXCEPTION '...') reaches the caller as a SqlException with its message.
// - Transactions that SqlClient or EF begin, commit or roll back are BEGIN/COMMIT/ROLLBACK on the connection's
//   PostgreSQL connection. A SQL batch is refused with an error: the program sends only procedure calls.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    public static string Pg;
    static readonly object logLock = new();

    static void Main(string[] args)
    {
        var listen = IPEndPoint.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSERVER_LISTEN") ?? "127.0.0.1:1433");
        Pg = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SQLSERVER_PG")
            ?? "Host=127.0.0.1;Port=5432;Database=dc_aims;Username=ralberen;Password=ralberen";
        var listener = new TcpListener(listen);
        listener.Start();
        Log($"listening on {listen}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static void Log(string line)
    {
        lock (logLock) Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {line}");
    }
}
