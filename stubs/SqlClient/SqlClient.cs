// Stand-in for SQL Server's System.Data.SqlClient, written from the community board's calls in
// src/ only: no SQL Server can be had here, so the same classes hand the given SQL on to SQLite
// through System.Data.SQLite, the engine that the marketplace's Entity Framework provider uses in
// the same process (a second SQLite library beside it, such as Mono.Data.Sqlite's, would clash with
// it). Compiled into the web project, where it is found before System.Data's types (warning
// CS0436). A reader holds all its rows once the query has run, so no statement stays open on the
// database while another connection writes.
using System.Collections.Generic;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal SQLiteConnection Connection;

        public string ConnectionString { get; set; }

        public void Open()
        {
            Connection = new SQLiteConnection(ConnectionString);
            Connection.Open();
        }

        public void Close()
        {
            Connection?.Close();
        }

        /// <summary>Closes the connection, as at the end of the pages' using.</summary>
        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCommand
    {
        readonly SQLiteCommand command;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            command = new SQLiteCommand(cmdText, connection.Connection);
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public SqlParameterCollection Parameters { get; }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        /// <summary>The number of rows changed.</summary>
        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            using (SQLiteDataReader reader = command.ExecuteReader())
                return new SqlDataReader(reader);
        }
    }

    public class SqlParameterCollection
    {
        readonly SQLiteParameterCollection parameters;

        internal SqlParameterCollection(SQLiteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>Bound by name, so the order they are added in does not matter; null binds as NULL.</summary>
        public SQLiteParameter AddWithValue(string parameterName, object value)
        {
            return parameters.AddWithValue(parameterName, value);
        }
    }

    public class SqlDataReader
    {
        readonly List<object[]> rows = new List<object[]>();
        readonly Dictionary<string, int> columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        int current = -1;

        internal SqlDataReader(SQLiteDataReader reader)
        {
            for (int i = reader.FieldCount - 1; i >= 0; i--)
                columns[reader.GetName(i)] = i;
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
        }

        public bool HasRows { get { return rows.Count > 0; } }

        public bool Read()
        {
            return ++current < rows.Count;
        }

        /// <summary>The named column of the current row; there is none before the first Read or after the last.</summary>
        public object this[string name]
        {
            get
            {
                if (current < 0 || current >= rows.Count)
                    throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                return rows[current][columns[name]];
            }
        }

        public void Close()
        {
            current = rows.Count;
        }
    }
}
