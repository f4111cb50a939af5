// SQL Server stand-in (a stub, not the real server). SQL Server can't be had on these machines,
// so this small program listens on 127.0.0.1, speaks enough TDS 7.4 for the project's unchanged
// System.Data.SqlClient code (Tds.cs), turns the T-SQL that the project sends into SQLite's
// (TSql.cs) and runs it on one SQLite file that holds the tables of every catalog; it carries out
// the stored procedures GeneralPage and Web_SendItem itself (Procedures.cs).
// Usage: SqlServerStandIn [port, 1433 when none] [database file, standin.db when none].
// A new database file gets db/schema.sql first.
using System.Net;
using System.Net.Sockets;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string file = args.Length > 1 ? args[1] : "standin.db";
var engine = new Engine(file);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, database {Path.GetFullPath(file)}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, engine).Run()) { IsBackground = true }.Start();
}
