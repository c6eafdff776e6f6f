/*
 * Wraps one password-protected Jet OLE DB database file in a lazily created singleton that runs
 * raw SQL text and stored procedures. Each execute method opens the shared Connection if needed
 * and runs its statement through the shared DataAdapter or Command. It then closes the connection
 * and sets Connection to null, so the next access builds a new one. Failures after opening come
 * back as null or false, while an exception from Open itself reaches the caller.
 */
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace ZZBox
{
    public class DbHelper
    {
        #region 常量

        /// <summary>
        /// Points the Jet 4.0 provider at ZZBox.dll in the application's startup folder, opened as
        /// a database with a password; the path is fixed when the instance is constructed.
        /// </summary>
        private string strconn = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Application.StartupPath + "//ZZBox.dll; Jet OLEDB:Database Password=YOUR_DB_PASSWORD; ";

        #endregion

        #region 构造函数

        public DbHelper()
        { ;}

        #endregion

        #region 实例化

        private static DbHelper _instance = null;
        private static object lockHelper = new object();

        /// <summary>
        /// The outer null test skips the lock once the instance exists, and the inner test stops
        /// two threads that both passed the outer test from each creating one; the public
        /// constructor still allows separate instances with their own connection and command.
        /// </summary>
        public static DbHelper GetInstance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                    {
                        _instance = new DbHelper();
                    }
                }
            }
            return _instance;
        }
        #endregion

        #region 数据库连接对象

        private OleDbConnection conn;
        /// <summary>
        /// Builds a connection from strconn whenever the field is null; the execute methods assign
        /// null after closing, so each later call works on a fresh connection object.
        /// </summary>
        public OleDbConnection Connection
        {
            get
            {
                if (conn == null)
                {
                    conn = new OleDbConnection(strconn);
                }
                return conn;
            }
            set { conn = value; }
        }
        #endregion

        #region 数据命令对象
        private OleDbCommand cmd;
        public OleDbCommand Command
        {
            get
            {
                if (cmd == null)
                {
                    cmd = new OleDbCommand();
                }
                return cmd;
            }
            set { cmd = value; }
        }
        #endregion

        #region 数据适配器

        private OleDbDataAdapter da;
        /// <summary>
        /// Created with empty select text and bound to whatever Connection returns at that moment;
        /// the query methods overwrite SelectCommand.CommandText before each Fill.
        /// </summary>
        public OleDbDataAdapter DataAdapter
        {
            get
            {
                if (da == null)
                {
                    da = new OleDbDataAdapter("", Connection);
                }
                return da;
            }
            set { da = value; }
        }
        #endregion

        #region 查询返回DataTable
        public DataTable ExecuteToDataTable(string sql)
        {
            // Open sits outside the try, so a failure to open is not caught here and propagates to
            // the caller.
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
            DataTable dt = new DataTable();
            DataAdapter.SelectCommand.CommandText = sql;
            try
            {
                DataAdapter.Fill(dt);
                // Clearing the adapter makes the next query build a new one, bound to the fresh
                // connection that Connection creates once it is nulled below.
                DataAdapter = null;
                Connection.Close();
                Connection = null;
                return dt;
            }
            catch
            {
                // Any query error yields null instead of an exception, so null means failure,
                // while a query with no matches gives an empty DataTable.
                Connection.Close();
                Connection = null;
                return null;
            }
        }
        #endregion

        #region 查询返回DataRow
        /// <summary>
        /// 查询返回DataRow
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>成功返回DataRow否则返回Null</returns>
        public DataRow ExecuteToDataRow(string sql)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            DataTable dt = new DataTable();
            DataRow dr = null;
            DataAdapter.SelectCommand.CommandText = sql;
            try
            {
                DataAdapter.Fill(dt);
                DataAdapter = null;
                Connection.Close();
                Connection = null;
                // No matching rows gives null, the same value the catch gives for a failed query;
                // with three rows only the first is returned.
                if (dt != null && dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
                else
                {
                    dr = null;
                }
                return dr;
            }
            catch
            {
                Connection.Close();
                Connection = null;
                return null;
            }
        }
        #endregion

        #region 返回string字符串
        public string ExecuteToString(string sql)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            DataTable dt = new DataTable();
            DataAdapter.SelectCommand.CommandText = sql;

            try
            {
                DataAdapter.Fill(dt);
                DataAdapter = null;
                Connection.Close();
                Connection = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Reads column 0 of row 0, so SELECT COUNT(*) returning 5 yields "5"; a DBNull
                    // cell becomes an empty string, while no rows gives null.
                    return dt.Rows[0][0].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                Connection.Close();
                Connection = null;
                return null;
            }

        }
        #endregion

        #region 查询返回DataSet
        public DataSet ExecuteToDataSet(string sql)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            DataSet ds = new DataSet();
            DataAdapter.SelectCommand.CommandText = sql;
            try
            {
                DataAdapter.Fill(ds);
                Connection.Close();
                Connection = null;
                return ds;
            }
            catch
            {
                Connection.Close();
                Connection = null;
                return null;
            }

        }
        #endregion

        #region 非查询返回bool类型值 Insert|Update|Delete
        public bool ExecuteSql(string sql)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            Command.CommandText = sql;
            Command.CommandType = CommandType.Text;
            Command.Connection = Connection;
            try
            {
                int n = Command.ExecuteNonQuery();
                // An UPDATE touching 0 rows returns 0 and so still counts as success; only a
                // negative count, as given for statements without a row count, returns false.
                if (n >= 0)
                {
                    Connection.Close();
                    Connection = null;
                    return true;

                }
                else
                {
                    Connection.Close();
                    Connection = null;
                    return false;
                }
            }
            catch
            {
                Connection.Close();
                Connection = null;
                return false;
            }

        }
        #endregion

        #region 调用存储过程
        public bool ExecutePro(string procedutename, params OleDbParameter[] param)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
            Command.CommandText = procedutename;
            Command.CommandType = CommandType.StoredProcedure;
            Command.Connection = Connection;
            // Command is shared across calls, so clearing first keeps an earlier call's parameters
            // from carrying over; an empty params array suits a procedure without arguments.
            Command.Parameters.Clear();
            foreach (OleDbParameter p in param)
            {
                Command.Parameters.Add(p);
            }
            try
            {
                int n = Command.ExecuteNonQuery();
                if (n >= 0)
                {
                    Connection.Close();
                    Connection = null;
                    return true;
                }
                else
                {
                    Connection.Close();
                    Connection = null;
                    return false;
                }
            }
            catch
            {
                Connection.Close();
                Connection = null;
                return false;
            }

        }
        #endregion
    }
}
