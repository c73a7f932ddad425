// Stand-in for the OLE DB classes that Adapter calls, which Mono does not implement. Compiled into
// CL_Adapter as source, so these types take the place of System.Data's. The connection opens the
// SQLite database file that AttachDbFilename names; parameters fill the "?" placeholders by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public ConnectionState State => Sqlite?.State ?? ConnectionState.Closed;

        /// <summary>|DataDirectory| is the AppDomain's "DataDirectory", else its base directory.</summary>
        public void Open()
        {
            // Each call opens a fresh SQLite connection, where System.Data's OleDbConnection
            // throws InvalidOperationException when Open is called on a connection that is already
            // open.
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            string file = (string)builder["AttachDbFilename"];
            const string macro = "|DataDirectory|";
            if (file.StartsWith(macro, StringComparison.OrdinalIgnoreCase))
                file = Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory,
                    file.Substring(macro.Length).TrimStart('\\', '/'));
            Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite?.Close();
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

    public class OleDbCommand
    {
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>
        /// Parameters is a plain list rather than an OleDbParameterCollection, and ExecuteReader
        /// ignores ParameterName, binding each value to the "?" placeholders by its order in the
        /// list.
        /// </summary>
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public OleDbDataReader ExecuteReader()
        {
            var command = new SqliteCommand(CommandText, Connection.Sqlite);
            foreach (var p in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = p.Value });
            return new OleDbDataReader(command.ExecuteReader());
        }
    }

    /// <summary>Reads through SQLite's reader.</summary>
    public class OleDbDataReader : DbDataReader
    {
        private readonly DbDataReader r;

        internal OleDbDataReader(DbDataReader reader)
        {
            r = reader;
        }

        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override object this[int i] => r[i];
        public override object this[string name] => r[name];
        public override bool GetBoolean(int i) => r.GetBoolean(i);
        public override byte GetByte(int i) => r.GetByte(i);
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(i, offset, buffer, bufferOffset, length);
        public override char GetChar(int i) => r.GetChar(i);
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) => r.GetChars(i, offset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override DateTime GetDateTime(int i) => r.GetDateTime(i);
        public override decimal GetDecimal(int i) => r.GetDecimal(i);
        public override double GetDouble(int i) => r.GetDouble(i);
        public override IEnumerator GetEnumerator() => r.GetEnumerator();
        public override Type GetFieldType(int i) => r.GetFieldType(i);
        public override float GetFloat(int i) => r.GetFloat(i);
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override short GetInt16(int i) => r.GetInt16(i);
        public override int GetInt32(int i) => r.GetInt32(i);
        public override long GetInt64(int i) => r.GetInt64(i);
        public override string GetName(int i) => r.GetName(i);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override string GetString(int i) => r.GetString(i);
        public override object GetValue(int i) => r.GetValue(i);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
        public override void Close() => r.Close();
    }
}
