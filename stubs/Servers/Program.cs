// Stand-in servers written for PLManager's tests and local runs, both on 127.0.0.1:
// a stand-in for SQL Server (TDS, backed by SQLite) and a stand-in for the content store web service.
//
// Servers --sql-port 14330 --http-port 18080 --db .data/plmanager.db --schema db/schema.sql
//         --data stubs/data/sample-data.sql --pages stubs/data/pages
// A port of 0 (or left out) skips that server. Prints READY once the listeners accept connections.
using Servers;

var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
for (int i = 0; i + 1 < args.Length; i += 2)
    options[args[i].TrimStart('-')] = args[i + 1];

string Option(string name, bool required = true)
{
    if (options.TryGetValue(name, out var value)) return value;
    if (required) throw new ArgumentException($"missing --{name}");
    return null;
}

try
{
    int sqlPort = int.Parse(Option("sql-port", false) ?? "0");
    int httpPort = int.Parse(Option("http-port", false) ?? "0");
    if (sqlPort != 0)
        new TdsServer(new SqlEngine(Option("db"), Option("schema"), Option("data", false)), sqlPort);
    if (httpPort != 0)
        new ContentStore(Option("pages"), httpPort);
}
catch (Exception e)
{
    Console.Error.WriteLine("Servers: " + e.Message);
    return 1;
}

Console.WriteLine("READY");
Console.Out.Flush();
Thread.Sleep(Timeout.Infinite);
return 0;
