/*
 * Wraps each read and write of the monitoring database's website, system-settings, log and history
 * tables in static methods. Each method builds SQL text, passes it to DbHelper.GetInstance(), and
 * maps the result into a MonitorWebSiteInfo, a MonitorSystemInfo, a DataTable, a count or a bool.
 * String values go through SqlEscape and are placed inside single quotes, while numeric values are
 * concatenated as they stand. Every public method catches its own exceptions: a write returns
 * false, a single website read returns null, the settings read returns a default object, a table
 * read returns null and a count returns 0.
 */
using System;
using System.Data;

namespace ZZBox
{
    /// <summary>
    /// 数据库访问类
    /// </summary>
    public class AccessManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // SQL string literals embed a quote by doubling it, so O'Neil becomes O''Neil; null
            // becomes an empty string, so the literal ends up as '' instead of throwing.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region 网站
        /// <summary>
        /// 增加网站
        /// </summary>
        public static bool AddWebSite(MonitorWebSiteInfo info)
        {
            try
            {
                string sql = "INSERT INTO [ZZ_Monitor_WebSite] ([Url],[Type],[IsVisit],[Status]) ";
                // Only Url and Type are escaped and quoted, while IsVisit and Status go in as bare
                // numbers; WebSiteID and the two counters are not supplied by this statement.
                sql += "VALUES ('" + SqlEscape(info.Url) + "','" + SqlEscape(info.Type) + "'," + info.IsVisit + "," + info.Status + ");";
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }
        /// <summary>
        /// 更新网站
        /// </summary>
        public static bool UpdateWebSite(MonitorWebSiteInfo info)
        {
            try
            {
                // Only Url and Type change, on the row picked by info.WebSiteID; IsVisit, Status
                // and the counters keep their values and are changed through the narrower methods
                // below.
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET " + 
                    " [Url]='" + SqlEscape(info.Url) + "',[Type]='" + SqlEscape(info.Type) + "' WHERE [WebSiteID]=" + info.WebSiteID;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        public static bool UpdateWebSiteStatus(int id, int status)
        {
            try
            {
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET " +
                    " [Status]=" + status + " WHERE [WebSiteID]=" + id;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }


        /// <summary>
        /// 更新网站访问标记
        /// </summary>
        public static bool UpdateWebSiteVisit(int id, int isvisit)
        {
            try
            {
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET " +
                    " [IsVisit]=" + isvisit + " WHERE [WebSiteID]=" + id;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }


        /// <summary>
        /// No WHERE clause, so every website row gets the same IsVisit value.
        /// </summary>
        public static bool UpdateWebSiteAllVisit(int isvisit)
        {
            try
            {
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET " +
                    " [IsVisit]=" + isvisit;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }


        /// <summary>
        /// Like UpdateWebSiteAllVisit, this applies to every row and has no filter.
        /// </summary>
        public static bool UpdateWebSiteAllStatus(int status)
        {
            try
            {
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET [Status]=" + status;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// 更新网站统计
        /// </summary>
        public static bool UpdateWebsiteCount(int websiteid, int v, int n)
        {
            try
            {
                // The additions happen inside the database instead of overwriting, so calls
                // accumulate; with VisitCount 10, v=1 and n=0, VisitCount becomes 11 and
                // NormalCount stays the same, and a negative argument subtracts.
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET [VisitCount]=[VisitCount]+" + v + ",[NormalCount]=[NormalCount]+" + n + " " +
                    " WHERE [WebSiteID]=" + websiteid;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// 删除网站
        /// </summary>
        public static bool DeleteWebSite(int id)
        {
            try
            {
                string sql = "DELETE FROM [ZZ_Monitor_WebSite] WHERE [WebSiteID]=" + id;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// 删除所有网站记录
        /// </summary>
        public static bool DeleteWebSites()
        {
            try
            {
                string sql = "DELETE FROM [ZZ_Monitor_WebSite]";
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// 获取一个网站信息
        /// </summary>
        public static MonitorWebSiteInfo GetWebSiteInfo(int id)
        {
            try
            {
                // Looks up by the numeric id; when no row comes back, the method returns null
                // instead of an empty object.
                string sql = "SELECT * FROM [ZZ_Monitor_WebSite] WHERE [WebSiteID]=" + id;
                DataRow dr = DbHelper.GetInstance().ExecuteToDataRow(sql);
                if (dr != null)
                {
                    MonitorWebSiteInfo info = new MonitorWebSiteInfo();
                    // StrToInt falls back to 0 when a column does not parse; VisitCount and
                    // NormalCount are not copied into the object.
                    info.WebSiteID = Utils.StrToInt(dr["WebSiteID"], 0);
                    info.Url = dr["Url"].ToString();
                    info.Type = dr["Type"].ToString();
                    info.IsVisit = Utils.StrToInt(dr["IsVisit"], 0);
                    info.Status = Utils.StrToInt(dr["Status"], 0);
                    return info;
                }
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// 获取所有的网站
        /// </summary>
        public static DataTable GetWebSite()
        {
            try
            {
                string sql = "SELECT * FROM [ZZ_Monitor_WebSite]";
                return DbHelper.GetInstance().ExecuteToDataTable(sql);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 根据状态获取网站
        /// </summary>
        public static DataTable GetWebSite(int status)
        {
            try
            {
                // Returns only rows whose Status equals the argument; GetWebSite() without an
                // argument returns every row.
                string sql = "SELECT * FROM [ZZ_Monitor_WebSite] WHERE [Status]=" + status;
                return DbHelper.GetInstance().ExecuteToDataTable(sql);
            }
            catch
            {
                return null;
            }
        }

        public static int GetWebSiteCount(int status)
        {
            string sql = "SELECT COUNT(WebSiteID) FROM [ZZ_Monitor_WebSite]";
            try
            {
                // -1 means no filter and counts every row; any other value counts only rows with
                // that Status. A null or non-numeric scalar parses to 0.
                if (status != -1)
                {
                    sql = "SELECT COUNT(WebSiteID) FROM [ZZ_Monitor_WebSite] WHERE [Status]=" + status;
                }
                return Utils.StrToInt(DbHelper.GetInstance().ExecuteToString(sql), 0);
            }
            catch { return 0; }
        }



        /// <summary>
        /// Same mapping as the id overload, but matches the whole Url text exactly after escaping.
        /// </summary>
        public static MonitorWebSiteInfo GetWebSiteInfo(string url)
        {
            try
            {
                string sql = "SELECT * FROM [ZZ_Monitor_WebSite] WHERE [Url]='" + SqlEscape(url) + "'";
                DataRow dr = DbHelper.GetInstance().ExecuteToDataRow(sql);
                if (dr != null)
                {
                    MonitorWebSiteInfo info = new MonitorWebSiteInfo();
                    info.WebSiteID = Utils.StrToInt(dr["WebSiteID"], 0);
                    info.Url = dr["Url"].ToString();
                    info.Type = dr["Type"].ToString();
                    info.IsVisit = Utils.StrToInt(dr["IsVisit"], 0);
                    info.Status = Utils.StrToInt(dr["Status"], 0);
                    return info;
                }
                return null;
            }
            catch { return null; }
        }

        public static bool ClearWebsiteCount(int websiteid)
        {
            try
            {
                string sql = "UPDATE [ZZ_Monitor_WebSite] SET [VisitCount]=0,[NormalCount]=0 WHERE ";
                string str = "[WebSiteID]=" + websiteid;
                // -1 does not mean one website: it resets the counters on every row with Status 0.
                // For example, ClearWebsiteCount(7) ends in WHERE [WebSiteID]=7, while
                // ClearWebsiteCount(-1) ends in WHERE [Status]=0.
                if (websiteid == -1)
                {
                    str = "[Status]=0";
                }
                sql += str;
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }
        #endregion

        #region 系统
        /// <summary>
        /// 更新系统
        /// </summary>
        public static bool UpdateSystem(MonitorSystemInfo info)
        {
            try
            {
                // Settings live in the single row with SystemID 1, which this statement updates
                // but never creates. The bool fields are concatenated through ToString, so True or
                // False appears in the SQL text. IsSendMobile is read by GetSystemInfo but is not
                // part of this update.
                string sql = "UPDATE [ZZ_Monitor_System] SET " +
                    " [CheckTime]=" + info.CheckTime + ",[IsSendEmail]=" + info.IsSendEmail + ",[IsInterface]=" + info.IsInterface +
                    ",[IsMessageShow]=" + info.IsMessageShow + ",[Email]='" + SqlEscape(info.Email) + "',[Interface]='" + SqlEscape(info.Interface) + "',[Mobile]='" + SqlEscape(info.Mobile) +
                    "',[Smtp]='" + SqlEscape(info.Smtp) + "',[Port]=" + info.Port + ",[UserName]='" + SqlEscape(info.UserName) + "',[Password]='" + SqlEscape(info.Password) + "',[SmtpMail]='" + SqlEscape(info.SmtpMail) + "',[Ssl]=" + info.Ssl + 
                    " WHERE [SystemID]=1";
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        public static MonitorSystemInfo GetSystemInfo()
        {
            try
            {
                string sql = "SELECT * FROM [ZZ_Monitor_System] WHERE [SystemID]=1";
                DataRow dr = DbHelper.GetInstance().ExecuteToDataRow(sql);
                if (dr != null)
                {
                    MonitorSystemInfo info = new MonitorSystemInfo();
                    // Fallbacks apply when a column does not parse: CheckTime 5, Port 25, and
                    // false for every flag.
                    info.CheckTime = Utils.StrToInt(dr["CheckTime"], 5);
                    info.IsSendEmail = Utils.StrToBool(dr["IsSendEmail"], false);
                    info.IsInterface = Utils.StrToBool(dr["IsInterface"], false);
                    info.IsSendMobile = Utils.StrToBool(dr["IsSendMobile"], false);
                    info.IsMessageShow = Utils.StrToBool(dr["IsMessageShow"], false);
                    info.Email = dr["Email"].ToString();
                    info.Interface = dr["Interface"].ToString();
                    info.Mobile = dr["Mobile"].ToString();
                    info.Smtp = dr["Smtp"].ToString();
                    info.Port = Utils.StrToInt(dr["Port"], 25);
                    info.UserName = dr["UserName"].ToString();
                    info.Password = dr["Password"].ToString();
                    info.SmtpMail = dr["SmtpMail"].ToString();
                    info.Ssl = Utils.StrToBool(dr["Ssl"], false);
                    return info;
                }
                // A missing row and a failure both give a fresh default object, so callers never
                // receive null here.
                return new MonitorSystemInfo();
            }
            catch
            {
                return new MonitorSystemInfo();
            }
        }
        #endregion

        #region 记录
        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="info">日志信息</param>
        public static bool AddLog(MonitorLogInfo info)
        {
            try
            {
                string sql = "INSERT INTO [ZZ_Monitor_Log] ([Url],[Type],[Message],[InsertedTime]) ";
                // Type is a bare number; InsertedTime is quoted from its string form without
                // escaping.
                sql += "VALUES ('" + SqlEscape(info.Url) + "'," + info.Type + ",'" + SqlEscape(info.Message) + "','" + info.InsertedTime + "');";
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取一个网站的日志
        /// </summary>
        public static DataTable GetLog(string url)
        {
            try
            {
                // IIf maps Type 1 to 恢复正常 (restored) and any other value to 无法访问 (unreachable) in
                // a TypeName column; entries are sorted newest first.
                string sql = "SELECT [InsertedTime],[Message],IIf([Type]=1,   \"恢复正常\",   \"无法访问\") AS [TypeName],[Url] FROM [ZZ_Monitor_Log] ORDER BY [InsertedTime] DESC";
                // The label 所有网站 (all websites) means no URL filter; any other string filters by
                // exact Url.
                if (url != "所有网站")
                {
                    sql = "SELECT [InsertedTime],[Message],IIf([Type]=1,   \"恢复正常\",   \"无法访问\") AS [TypeName],[Url] FROM [ZZ_Monitor_Log] WHERE [Url]='" + SqlEscape(url) + "' ORDER BY [InsertedTime] DESC";
                }
                return DbHelper.GetInstance().ExecuteToDataTable(sql);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 删除日志
        /// </summary>
        public static bool DeleteLog(string url)
        {
            try
            {
                string sql = "DELETE FROM [ZZ_Monitor_Log]";
                // With 所有网站, the whole log table is emptied; otherwise only entries for that Url
                // are deleted.
                if (url != "所有网站")
                {
                    sql = "DELETE FROM [ZZ_Monitor_Log] WHERE [Url]='" + SqlEscape(url) + "'";
                }
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region 历史记录
        public static bool AddHistory(string domain)
        {
            try
            {
                string sql = "INSERT INTO [ZZ_History] ([Domain]) VALUES ('" + SqlEscape(domain) + "');";
                return DbHelper.GetInstance().ExecuteSql(sql);
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns true whenever ExecuteToString gives a non-null value for this domain lookup, and
        /// false otherwise or on error.
        /// </summary>
        public static bool GetHistory(string domain)
        {
            try
            {
                string sql = "SELECT [Domain] FROM [ZZ_History] WHERE [Domain]='"+SqlEscape(domain)+"'";
                string str = DbHelper.GetInstance().ExecuteToString(sql);
                if (str != null)
                {
                    return true;
                }
                return false;
            }
            catch { return false; }
        }
        public static DataTable GetHistory()
        {
            try
            {
                // Returns the ten rows with the highest ID, highest first.
                string sql = "SELECT TOP 10 * FROM [ZZ_History] ORDER BY [ID] DESC";
                return DbHelper.GetInstance().ExecuteToDataTable(sql);
            }
            catch { return null; }
        }
        #endregion
        /// <summary>
        /// 记录数据
        /// </summary>
        public int GetRecordCount(string tablename, string wherecondition, string cellname)
        {
            try
            {
                // Unlike the rest of the class, this is an instance method, and its three parts
                // are joined as given. wherecondition must therefore carry its own WHERE keyword:
                // ("ZZ_Monitor_Log", "WHERE [Type]=1", "ID") gives SELECT COUNT(ID) FROM
                // ZZ_Monitor_Log WHERE [Type]=1.
                string sql = "SELECT COUNT(" + cellname + ") FROM " + tablename + " " + wherecondition;
                return Utils.StrToInt(DbHelper.GetInstance().ExecuteToString(sql), 0);
            }
            catch
            {
                return 0;
            }
        }
    }
}
