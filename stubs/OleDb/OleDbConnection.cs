// Stand-in for System.Data.OleDb.OleDbConnection, OleDbTransaction and OleDbException over the
// Jet engine: only the members the program calls. The Access file named by "Data Source" is a
// SQLite database reached through Mono.Data.Sqlite; when it does not exist it is made from the
// SQL schema file of the same name beside it (cpms.mdb from cpms.sql), as the installed program
// found its shipped database. Jet's password and share-mode options are accepted and ignored.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    public class OleDbConnection
    {
        private SqliteConnection inner;
        internal readonly List<OleDbDataReader> Readers = new List<OleDbDataReader>();

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public void Open()
        {
            if (State != ConnectionState.Closed)
                throw new InvalidOperationException("The connection is already open.");
            string path = DataSource();
            try
            {
                if (!File.Exists(path))
                    CreateFromSchema(path);
                inner = new SqliteConnection("Data Source=" + path + ";Version=3;BinaryGUID=False");
                inner.Open();
                // Column names come back as alias.COL, so the reader can give joined columns
                // found in more than one table Jet's names (see OleDbDataReader). Jet enforces
                // the database's relations and their cascades; SQLite does so only when asked,
                // on each connection.
                using (SqliteCommand cmd = inner.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA full_column_names=1; PRAGMA short_column_names=0; PRAGMA foreign_keys=ON;";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                inner = null;
                throw new OleDbException(ex);
            }
        }

        public void Close()
        {
            foreach (OleDbDataReader reader in Readers.ToArray())
                reader.Close();
            if (inner != null)
                inner.Close();
            inner = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(inner.BeginTransaction());
        }

        private string DataSource()
        {
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            throw new ArgumentException("No Data Source in the connection string.");
        }

        private static void CreateFromSchema(string path)
        {
            string schema = Path.ChangeExtension(path, ".sql");
            if (!File.Exists(schema))
                throw new OleDbException("Could not find file '" + path + "'.", null);
            string temp = path + ".new";
            File.Delete(temp);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + temp + ";Version=3"))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(schema, Encoding.UTF8);
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            File.Move(temp, path);
        }
    }

    public class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    /// <summary>
    /// The engine's error. Where SQLite reports that an object already exists, the message also
    /// carries Jet's Chinese wording, which the update scripts' runner looks for.
    /// </summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner) { }

        internal OleDbException(SqliteException ex)
            : base(ex.Message.IndexOf("already exists", StringComparison.OrdinalIgnoreCase) >= 0
                || ex.Message.IndexOf("duplicate column", StringComparison.OrdinalIgnoreCase) >= 0
                ? ex.Message + " (已经存在)" : ex.Message, ex) { }
    }
}
