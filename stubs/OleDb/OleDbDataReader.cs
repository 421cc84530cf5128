// Stand-in for System.Data.OleDb.OleDbDataReader and OleDbDataAdapter over the Jet engine: only
// the members the program calls, reading from Mono.Data.Sqlite. Column names follow Jet: in a
// join, a column name found in more than one table comes back as alias.COL (A.SHENQINGBH,
// B.SHENQINGBH), other columns under their bare name; names are looked up without regard to
// case, an unknown name throws IndexOutOfRangeException; integers come back as Int32.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    public class OleDbDataReader : IDataRecord
    {
        private static readonly Regex Qualified = new Regex(@"^[^.\s()]+\.([^.\s()]+)$");
        private readonly OleDbConnection connection;
        private readonly SqliteDataReader inner;
        private readonly string[] names;

        internal OleDbDataReader(OleDbConnection connection, SqliteDataReader inner)
        {
            this.connection = connection;
            this.inner = inner;
            connection.Readers.Add(this);
            // The connection reports names as alias.COL (PRAGMA full_column_names).
            names = new string[inner.FieldCount];
            Dictionary<string, int> count = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = inner.GetName(i);
                string bare = Bare(names[i]);
                count[bare] = count.ContainsKey(bare) ? count[bare] + 1 : 1;
            }
            for (int i = 0; i < names.Length; i++)
                if (count[Bare(names[i])] == 1)
                    names[i] = Bare(names[i]);
        }

        private static string Bare(string name)
        {
            Match m = Qualified.Match(name);
            return m.Success ? m.Groups[1].Value : name;
        }

        public bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public bool Read()
        {
            return OleDbCommand.Run(() => inner.Read());
        }

        public void Close()
        {
            inner.Close();
            connection.Readers.Remove(this);
        }

        public int FieldCount
        {
            get { return names.Length; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public string GetName(int i)
        {
            return names[i];
        }

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public object GetValue(int i)
        {
            return OleDbCommand.ToJet(inner.GetValue(i));
        }

        public Type GetFieldType(int i)
        {
            Type type = inner.GetFieldType(i);
            return type == typeof(long) ? typeof(int) : type;
        }

        public int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, names.Length);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public bool IsDBNull(int i) { return GetValue(i) == DBNull.Value; }
        public string GetDataTypeName(int i) { return GetFieldType(i).Name; }
        /// <summary>
        /// These getters convert the value with Convert, so a column of another type is changed
        /// where it can be; OleDb's typed getters throw InvalidCastException when the column does
        /// not hold that type.
        /// </summary>
        public bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public Guid GetGuid(int i) { return new Guid(Convert.ToString(GetValue(i))); }
        public short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public string GetString(int i) { return Convert.ToString(GetValue(i)); }
        public long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(i, offset, buffer, bufferOffset, length); }
        public long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(i, offset, buffer, bufferOffset, length); }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet, 0, 0, srcTable);
        }

        /// <summary>
        /// Skips startRecord rows, then adds up to maxRecords (0: all) to the table, unchanged.
        /// </summary>
        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            // A negative maxRecords is not rejected here and adds no rows; OleDb's adapter throws
            // ArgumentException for it, as for a negative startRecord.
            if (startRecord < 0)
                throw new ArgumentException("startRecord");
            // The command's connection must already be open; OleDb's adapter opens a closed
            // connection for the fill and closes it again afterwards.
            OleDbDataReader reader = command.ExecuteReader();
            try
            {
                DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
                for (int i = 0; i < reader.FieldCount; i++)
                    if (!table.Columns.Contains(reader.GetName(i)))
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                int row = 0, added = 0;
                while ((maxRecords == 0 || added < maxRecords) && reader.Read())
                {
                    if (row++ < startRecord)
                        continue;
                    DataRow dr = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        dr[reader.GetName(i)] = reader.GetValue(i);
                    table.Rows.Add(dr);
                    added++;
                }
                table.AcceptChanges();
                return added;
            }
            finally
            {
                reader.Close();
            }
        }

        public void Dispose() { }
    }
}
