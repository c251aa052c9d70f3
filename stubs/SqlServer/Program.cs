// SQL Server stand-in: a small server that speaks enough TDS on loopback for the program's SQL
// client, and answers every query that SQLhelper sends from a catalog file.
// Usage: SqlServerStandIn PORT [CATALOG]; the catalog defaults to catalog.xml beside the program.
using System;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            string path = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml");
            var server = new TdsServer(Catalog.Load(path), int.Parse(args[0]));
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on localhost,{0} with {1}", server.Port, path);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
