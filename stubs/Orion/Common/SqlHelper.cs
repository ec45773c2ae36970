// Stand-in for the Orion database helpers (ValteMex.Orion.Common): SQL Server cannot run here, so each command's
// text and parameters run on SQLite, in the file that the appSetting "OrionDatabaseFile" names, with the
// Orion schema of Engines.sql. Only the T-SQL that NPM's callers send is adapted: TOP n, + between strings, dbo.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace ValteMex.Orion.Common
{
    public static class SqlHelper
    {
        private static readonly Lazy<string> schema = new Lazy<string>(() =>
        {
            using (var reader = new StreamReader(typeof(SqlHelper).Assembly.GetManifestResourceStream("Engines.sql")))
                return reader.ReadToEnd();
        });

        public static SqlCommand GetTextCommand(string commandText)
        {
            return new SqlCommand(commandText) { CommandType = CommandType.Text };
        }

        /// <summary>Runs the command; the reader closes its connection when it is disposed.</summary>
        public static IDataReader ExecuteReader(SqlCommand command)
        {
            SqliteConnection connection = Open();
            try
            {
                return ToSqlite(command, connection).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public static int ExecuteNonQuery(SqlCommand command)
        {
            using (SqliteConnection connection = Open())
                return ToSqlite(command, connection).ExecuteNonQuery();
        }

        private static SqliteConnection Open()
        {
            string file = ConfigurationManager.AppSettings["OrionDatabaseFile"];
            if (string.IsNullOrEmpty(file))
                throw new ConfigurationErrorsException("The appSetting OrionDatabaseFile names no Orion database file.");

            var builder = new SqliteConnectionStringBuilder { DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file) };
            var connection = new SqliteConnection(builder.ToString());
            connection.Open();
            using (SqliteCommand create = connection.CreateCommand())
            {
                create.CommandText = schema.Value;
                create.ExecuteNonQuery();
            }
            return connection;
        }

        private static SqliteCommand ToSqlite(SqlCommand command, SqliteConnection connection)
        {
            SqliteCommand sqlite = connection.CreateCommand();
            sqlite.CommandText = ToSqlite(command.CommandText);
            foreach (SqlParameter parameter in command.Parameters)
                sqlite.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            return sqlite;
        }

        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bdbo\.", string.Empty, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"('(?:[^']|'')*')\s*\+", "$1 ||");
            sql = Regex.Replace(sql, @"\+\s*(?=')", "|| ");
            Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ") + " limit " + top.Groups[1].Value;
            return sql;
        }
    }

    /// <summary>Reads a column of a data reader; a NULL reads as the type's empty value.</summary>
    public static class DatabaseFunctions
    {
        public static string GetString(IDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            return reader.IsDBNull(index) ? string.Empty : Convert.ToString(reader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static int GetInt32(IDataReader reader, string name)
        {
            return GetInt32(reader, reader.GetOrdinal(name));
        }

        public static int GetInt32(IDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? 0 : Convert.ToInt32(reader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static DateTime GetDateTime(IDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? DateTime.MinValue : Convert.ToDateTime(reader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static double GetDouble(IDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? 0 : Convert.ToDouble(reader.GetValue(index), CultureInfo.InvariantCulture);
        }
    }
}
