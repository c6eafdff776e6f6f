// Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb), which Mono does not have.
// It opens the file named by the connection string's Data Source as a SQLite database through
// Mono.Data.Sqlite, and holds only the members that DbHelper calls. A file that does not exist yet
// is created and filled from the .sql file of the same name beside it (ZZBox.dll, ZZBox.sql).
// SQLite takes the program's [brackets], IIf() and "double-quoted" text as they are; SELECT TOP n
// becomes SELECT ... LIMIT n. Stored procedures are not supported. The password is ignored.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string file;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            file = m.Groups[1].Value.Trim();
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            bool isNew = !File.Exists(file);
            Sqlite = new SqliteConnection("Data Source=" + file + ";Version=3;");
            Sqlite.Open();
            string schema = Path.ChangeExtension(file, ".sql");
            if (isNew && File.Exists(schema))
            {
                using (SqliteCommand create = new SqliteCommand(File.ReadAllText(schema), Sqlite))
                {
                    create.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Close();
            }
        }
    }

    public class OleDbParameter
    {
    }

    public class OleDbCommand
    {
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }

        private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();
        public List<OleDbParameter> Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        internal SqliteCommand ToSqlite()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                throw new NotSupportedException("SQLite has no stored procedures.");
            }
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
            // Jet's SELECT TOP n ... is SQLite's SELECT ... LIMIT n.
            string sql = CommandText;
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            }
            return new SqliteCommand(sql, Connection.Sqlite);
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand();
            SelectCommand.CommandText = selectCommandText;
            SelectCommand.Connection = selectConnection;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteDataAdapter da = new SqliteDataAdapter(Open()))
            {
                return Done(da.Fill(dataTable));
            }
        }

        public int Fill(DataSet dataSet)
        {
            using (SqliteDataAdapter da = new SqliteDataAdapter(Open()))
            {
                return Done(da.Fill(dataSet));
            }
        }

        // Like a real adapter, a connection that was closed is opened for the fill and closed after.
        private bool opened;

        private SqliteCommand Open()
        {
            opened = SelectCommand.Connection.State != ConnectionState.Open;
            return SelectCommand.ToSqlite();
        }

        private int Done(int rows)
        {
            if (opened)
            {
                SelectCommand.Connection.Close();
            }
            return rows;
        }
    }
}
