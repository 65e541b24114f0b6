// SqlServerStandIn: a plain stand-in for SQL Server, not SQL Server. NetErpDll sends all of its
// SQL through System.Data.SqlClient to SQL Server, which can't be had on these machines, so this
// small server speaks TDS 7.4 on 127.0.0.1 and keeps one in-memory catalog of the tables, table
// types, indexes, constraints, procedures, functions, views and triggers that NetErpDll creates,
// answering only the statements NetErpDll sends, with SQL Server's error numbers. It stores no rows.
// Usage: SqlServerStandIn.exe [port]   (default 1433; prints one line per statement)
using System;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new TdsServer(args.Length > 0 ? int.Parse(args[0]) : 1433);
            server.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1," + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
