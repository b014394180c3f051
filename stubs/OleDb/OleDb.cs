// Stand-in for MS Access / OleDb (System.Data.OleDb): there is no OleDb provider on Linux, so these
// classes, compiled into the program in place of the framework's, hand the Access SQL that
// DbHandler sends on to SQLite through Mono.Data.Sqlite. The .mdb file is an SQLite database.
// Only the members DbHandler and DbConnectionCreator call are here.
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// One open session on an Access file. All OleDbConnections of a thread on the same file share
    /// one SQLite connection, so that, as with Access, work done on a second connection while the
    /// first holds a transaction does not lock itself out; a transaction begun while another is
    /// open becomes a savepoint inside it.
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        [ThreadStatic]
        private static Dictionary<string, SharedDb> _sessions;

        private SharedDb _session;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return _session == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SharedDb Session
        {
            get
            {
                if (_session == null)
                    throw new InvalidOperationException("Die Verbindung ist nicht geöffnet.");
                return _session;
            }
        }

        /// <summary>
        /// Only the Data Source counts; provider and password are ignored. A missing file is an
        /// error, as with Access.
        /// </summary>
        public void Open()
        {
            if (_session != null)
                return;

            DbConnectionStringBuilder csb = new DbConnectionStringBuilder() { ConnectionString = ConnectionString };
            string path = Path.GetFullPath(((string)csb["Data Source"]).Replace('\\', Path.DirectorySeparatorChar));

            if (_sessions == null)
                _sessions = new Dictionary<string, SharedDb>();

            SharedDb s;
            if (!_sessions.TryGetValue(path, out s))
            {
                SqliteConnection con = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True;Default Timeout=30");
                con.Open();
                s = new SharedDb() { Path = path, Connection = con };
                _sessions.Add(path, s);
            }

            s.Users++;
            _session = s;
        }

        /// <summary>
        /// Rolls back what this connection left uncommitted, as closing an Access connection does.
        /// </summary>
        public void Close()
        {
            if (_session == null)
                return;

            SharedDb s = _session;
            for (int i = s.Transactions.Count - 1; i >= 0; i--)
            {
                if (i < s.Transactions.Count && s.Transactions[i].Connection == this)
                    s.Transactions[i].Rollback();
            }

            _session = null;
            if (--s.Users == 0)
            {
                _sessions.Remove(s.Path);
                s.Connection.Close();
                s.Connection.Dispose();
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this);
        }

        internal class SharedDb
        {
            public string Path;
            public SqliteConnection Connection;
            public int Users;
            public int SavepointCounter;
            public List<OleDbTransaction> Transactions = new List<OleDbTransaction>();

            public void exec(string sql)
            {
                using (SqliteCommand cmd = new SqliteCommand(sql, Connection))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    public class OleDbTransaction : IDisposable
    {
        private readonly OleDbConnection.SharedDb _session;
        private readonly string _savepoint;
        private bool _done;

        internal OleDbTransaction(OleDbConnection con)
        {
            Connection = con;
            _session = con.Session;

            if (_session.Transactions.Count > 0)
            {
                _savepoint = "sp" + (++_session.SavepointCounter);
                _session.exec("SAVEPOINT " + _savepoint);
            }
            else
            {
                _session.exec("BEGIN");
            }

            _session.Transactions.Add(this);
        }

        public OleDbConnection Connection { get; private set; }

        public void Commit()
        {
            end(true);
        }

        public void Rollback()
        {
            end(false);
        }

        public void Dispose()
        {
            end(false);
        }

        /// <summary>
        /// A transaction that has already ended is left alone. Ending a transaction also ends
        /// those begun inside it. A Commit that fails leaves the transaction open for the caller's
        /// Rollback.
        /// </summary>
        private void end(bool commit)
        {
            if (_done)
                return;

            if (commit)
                _session.exec(_savepoint == null ? "COMMIT" : "RELEASE " + _savepoint);

            int idx = _session.Transactions.IndexOf(this);
            for (int i = _session.Transactions.Count - 1; i >= idx; i--)
            {
                _session.Transactions[i]._done = true;
                _session.Transactions.RemoveAt(i);
            }

            if (!commit)
                _session.exec(_savepoint == null ? "ROLLBACK" : "ROLLBACK TO " + _savepoint + "; RELEASE " + _savepoint);
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> List = new List<OleDbParameter>();

        public int Count
        {
            get { return List.Count; }
        }

        public OleDbParameter Add(OleDbParameter p)
        {
            List.Add(p);
            return p;
        }

        public void Clear()
        {
            List.Clear();
        }
    }

    public class OleDbCommand : IDisposable
    {
        // A quoted literal is skipped, so that only placeholders outside literals are bound.
        private static readonly Regex _placeholder = new Regex(@"'[^']*'|@\w+");
        private static readonly Regex _deleteStar = new Regex(@"^\s*DELETE\s+\*\s+FROM\b", RegexOptions.IgnoreCase);

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = createCommand())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = createCommand();
            return new OleDbDataReader(cmd, cmd.ExecuteReader());
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Access SQL to SQLite: "DELETE * FROM t" becomes "DELETE FROM t", and the @name
        /// placeholders take the parameters by position in the order they were added, whatever
        /// their names. A text value in GUID form is bound as "{guid}", the form the ids are
        /// stored in, so that an id compares equal with or without braces, as against an Access
        /// GUID column.
        /// </summary>
        private SqliteCommand createCommand()
        {
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("Nur CommandType.Text wird unterstützt.");

            SqliteCommand cmd = new SqliteCommand() { Connection = Connection.Session.Connection };

            int pos = 0;
            string sql = _placeholder.Replace(_deleteStar.Replace(CommandText, "DELETE FROM"), m =>
            {
                if (m.Value.StartsWith("'"))
                    return m.Value;

                if (pos >= Parameters.Count)
                    throw new InvalidOperationException("Für mindestens einen erforderlichen Parameter wurde kein Wert angegeben.");

                string name = "@p" + pos;
                cmd.Parameters.AddWithValue(name, bindValue(Parameters.List[pos].Value));
                pos++;
                return name;
            });

            cmd.CommandText = sql;
            return cmd;
        }

        private static object bindValue(object value)
        {
            Guid g;
            string s = value as string;

            if (value is Guid)
                return ((Guid)value).ToString("B");
            if (s != null && (Guid.TryParseExact(s, "D", out g) || Guid.TryParseExact(s, "B", out g)))
                return g.ToString("B");

            return value ?? DBNull.Value;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteCommand _cmd;
        private readonly SqliteDataReader _rdr;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader rdr)
        {
            _cmd = cmd;
            _rdr = rdr;
        }

        public bool Read()
        {
            return _rdr.Read();
        }

        public void Close()
        {
            _rdr.Close();
            _cmd.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public string GetString(int i)
        {
            return (string)_rdr.GetValue(i);
        }

        public int GetInt32(int i)
        {
            return Convert.ToInt32(_rdr.GetValue(i));
        }

        /// <summary>
        /// Ids are stored as "{guid}" text.
        /// </summary>
        public Guid GetGuid(int i)
        {
            return new Guid((string)_rdr.GetValue(i));
        }
    }
}
