// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter, OleDbParameterCollection and
// OleDbType over the Jet engine: only the members the program calls. The Jet statement is
// turned into SQLite's (Jet.cs) and run through Mono.Data.Sqlite; parameters are bound by
// position, as OleDb does, and integers come back as Int32 (Jet's Long), as OleDb gives them.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    public enum OleDbType
    {
        BigInt = 20,
        Binary = 128,
        Date = 7,
        Guid = 72,
        Integer = 3,
        VarChar = 200
    }

    /// <summary>
    /// Bound by its place in the command's list; the name and the OleDb type play no part, as
    /// the value itself carries its type to SQLite. IDataParameter, as ExecuteSql takes those.
    /// </summary>
    public class OleDbParameter : IDataParameter
    {
        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
        }

        public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get { return true; } }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public new OleDbParameter Add(OleDbParameter parameter)
        {
            base.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }
    }

    public class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            if (Jet.IsAlterPassword(CommandText))
                return 0;
            using (SqliteCommand cmd = ToSqlite())
                return Run(() => cmd.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
                return ToJet(Run(() => cmd.ExecuteScalar()));
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = ToSqlite();
            return new OleDbDataReader(Connection, Run(() => cmd.ExecuteReader()));
        }

        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            int placeholders;
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = Jet.ToSqlite(CommandText, out placeholders);
            if (Transaction != null)
                cmd.Transaction = Transaction.Inner;
            // Jet binds the first n parameters to the n placeholders; names play no part.
            for (int i = 0; i < placeholders && i < parameters.Count; i++)
            {
                SqliteParameter p = new SqliteParameter();
                p.Value = parameters[i].Value ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        /// <summary>
        /// Jet has no 64-bit integer: counts, autonumbers and @@IDENTITY are Long (Int32).
        /// </summary>
        internal static object ToJet(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }
    }
}
