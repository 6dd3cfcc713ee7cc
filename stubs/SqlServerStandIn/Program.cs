// Stand-in for SQL Server used only on machines without it: speaks TDS (as Mono's System.Data.SqlClient uses it) and runs the SQL on SQLite.
// Usage: SqlServerStandIn [--port 1433] --database <sqlite file> [--schema <T-SQL script run when the file does not exist>]
using System.Net;
using System.Net.Sockets;

int port = 1433;
string database = null, schema = null;
for (int i = 0; i < args.Length; i += 2)
{
    if (i + 1 >= args.Length) { Console.Error.WriteLine($"missing value for {args[i]}"); return 2; }
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--database": database = args[i + 1]; break;
        case "--schema": schema = args[i + 1]; break;
        default: Console.Error.WriteLine($"unknown option {args[i]}"); return 2;
    }
}
if (database == null || (!File.Exists(database) && schema == null))
{
    Console.Error.WriteLine("usage: SqlServerStandIn [--port 1433] --database <sqlite file> --schema <T-SQL script>");
    return 2;
}

try { Engine.Open(database, File.Exists(database) ? null : schema); }
catch (Exception e) { Console.Error.WriteLine("cannot open the database: " + e.Message); return 1; }

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");

int next = 51;
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    var session = new TdsSession(client, (ushort)next++);
    new Thread(session.Run) { IsBackground = true }.Start();
}
