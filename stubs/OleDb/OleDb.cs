// Stands in for the OLE DB provider for SQL Server (System.Data.OleDb) and the server itself:
// the same calls, handed to Npgsql and the local PostgreSQL (see stubs/db/setup.sh).
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace IMMIS
{
    public class OleDbConnection : IDisposable
    {
        internal NpgsqlConnection Conn;

        public OleDbConnection(string connStr)
        {
            var b = new NpgsqlConnectionStringBuilder();
            foreach (string part in connStr.Split(';'))
            {
                int i = part.IndexOf('=');
                // Parts without an equals sign are skipped and any key but these four, Provider
                // included, is dropped here, whereas the OleDb provider rejects a malformed
                // connection string and requires Provider.
                if (i < 0) continue;
                string key = part.Substring(0, i).Trim().ToLowerInvariant(), val = part.Substring(i + 1).Trim();
                if (key == "data source")
                {
                    string[] hp = val.Split(',');
                    b.Host = hp[0].Trim();
                    if (hp.Length > 1) b.Port = int.Parse(hp[1].Trim());
                }
                else if (key == "initial catalog") b.Database = val;
                else if (key == "user id") b.Username = val;
                else if (key == "password") b.Password = val;
            }
            Conn = new NpgsqlConnection(b.ConnectionString);
        }

        public void Open() { Conn.Open(); }
        public void Close() { Conn.Close(); }
        public void Dispose() { Conn.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        internal List<object> Values = new List<object>();

        /// <summary>
        /// Returns nothing here, unlike the library method, which returns the new OleDbParameter.
        /// </summary>
        public void AddWithValue(string name, object value) { Values.Add(value); }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public object ExecuteScalar()
        {
            using (var c = Build()) return c.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            using (var c = Build()) return c.ExecuteNonQuery();
        }

        public void Dispose() { }

        internal NpgsqlCommand Build()
        {
            var c = new NpgsqlCommand(Translate(CommandText), Connection == null ? null : Connection.Conn);
            for (int i = 0; i < Parameters.Values.Count; i++)
            {
                object v = Parameters.Values[i] ?? DBNull.Value;
                var p = new NpgsqlParameter("p" + (i + 1), v);
                if (v is string) p.NpgsqlDbType = NpgsqlDbType.Unknown;
                c.Parameters.Add(p);
            }
            return c;
        }

        static string Translate(string sql)
        {
            sql = sql.Trim().TrimEnd(';');
            Match m = Regex.Match(sql, @"^select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (m.Success) sql = "select " + sql.Substring(m.Length) + " limit " + m.Groups[1].Value;
            sql = Regex.Replace(sql, @"^delete\s+(?!from\s)", "delete from ", RegexOptions.IgnoreCase);
            var sb = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char ch in sql)
            {
                if (ch == '\'') quoted = !quoted;
                if (ch == '?' && !quoted) sb.Append("@p").Append(++n);
                else sb.Append(ch);
            }
            return sb.ToString();
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(string sql, OleDbConnection conn)
        {
            SelectCommand = new OleDbCommand { CommandText = sql, Connection = conn };
        }

        public int Fill(DataSet ds)
        {
            using (var c = SelectCommand.Build())
            using (var a = new NpgsqlDataAdapter(c))
                return a.Fill(ds);
        }

        public void Dispose() { }
    }
}
