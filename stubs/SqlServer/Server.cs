// Stand-in for SQL Server: listens on 127.0.0.1 and keeps one SQLite file per database in a data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace City.SqlServerStandIn
{
    public sealed class Server : IDisposable
    {
        const string Extension = ".db";
        readonly string dataDir, user, password;
        readonly List<TdsConnection> connections = new List<TdsConnection>();
        readonly object sync = new object();
        TcpListener listener;
        int lastSpid = 50;

        public Server(string dataDir, string user, string password)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            this.user = user;
            this.password = password;
            Directory.CreateDirectory(this.dataDir);
            if (PathOf("master") == null) CreateDatabase("master");
        }

        internal string Name { get { return Environment.MachineName; } }

        /// <summary>Listens on 127.0.0.1 (0 = a free port) and returns the port.</summary>
        public int Start(int port)
        {
            // Binds only the loopback address, whereas SQL Server accepts TCP connections on every
            // address enabled in its network configuration.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var thread = new Thread(Accept) { IsBackground = true, Name = "SqlServer stand-in" };
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                var connection = new TdsConnection(this, client, Interlocked.Increment(ref lastSpid));
                lock (sync) connections.Add(connection);
                new Thread(connection.Run) { IsBackground = true, Name = "SqlServer stand-in session" }.Start();
            }
        }

        internal void Closed(TdsConnection connection)
        {
            lock (sync) connections.Remove(connection);
        }

        public void Dispose()
        {
            if (listener != null) listener.Stop();
            TdsConnection[] open;
            lock (sync) open = connections.ToArray();
            foreach (TdsConnection c in open) c.Dispose();
        }

        /// <summary>Creates the database if missing and runs the T-SQL script (batches separated by GO) in it.</summary>
        public void RunScript(string database, string scriptPath)
        {
            if (PathOf(database) == null) CreateDatabase(database);
            using (var engine = new Engine(this, database))
            {
                foreach (string batch in SqlRewriter.SplitScript(File.ReadAllText(scriptPath)))
                {
                    try { engine.Execute(batch, null, new List<Outcome>()); }
                    catch (SqlFailure e) { throw new InvalidOperationException(scriptPath + ": " + e.Message, e); }
                }
            }
        }

        internal bool CheckLogin(string loginUser, string loginPassword)
        {
            return string.Equals(loginUser, user, StringComparison.OrdinalIgnoreCase) && loginPassword == password;
        }

        internal IEnumerable<string> DatabaseFiles()
        {
            return Directory.GetFiles(dataDir, "*" + Extension).OrderBy(f => f, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The file of a database (names compare without regard to case), or null.</summary>
        internal string PathOf(string database)
        {
            if (string.IsNullOrEmpty(database)) return null;
            return DatabaseFiles().FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), database, StringComparison.OrdinalIgnoreCase));
        }

        internal void CreateDatabase(string database)
        {
            if (database.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || database.StartsWith("."))
                throw new SqlFailure(5001, "The database name '" + database + "' cannot be used by the stand-in.");
            using (File.Create(Path.Combine(dataDir, database + Extension))) { }
        }

        internal void DropDatabase(string database)
        {
            string path = PathOf(database);
            foreach (string f in new[] { path, path + "-wal", path + "-shm" })
                if (File.Exists(f)) File.Delete(f);
        }
    }
}
