// Stand-in for SQL Server: the command line that starts the listener.
using System;
using System.Collections.Generic;
using System.Threading;

namespace City.SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string data = "data", user = "sa", password = "sa";
            var scripts = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--script": scripts.Add(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: mono SqlServer.exe [--port 1433] [--data DIR] [--user sa] [--password sa] [--script DB=FILE.sql ...]");
                        return 2;
                }
            }
            var server = new Server(data, user, password);
            foreach (string s in scripts)
            {
                int eq = s.IndexOf('=');
                string db = s.Substring(0, eq), file = s.Substring(eq + 1);
                if (server.PathOf(db) != null) continue;
                try { server.RunScript(db, file); }
                catch (Exception) { server.DropDatabase(db); throw; }   // a mended script runs again on the next start
            }
            port = server.Start(port);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + " (data: " + System.IO.Path.GetFullPath(data) + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
