/*
 * Holds one monitoring log record: the checked URL, a numeric status, a message and the log time,
 * with every string field starting non-null.
 */
using System;

namespace ZZBox
{
    public class MonitorLogInfo
    {
        private string _url = string.Empty;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 1 恢复正常，2 无法访问
        /// </summary>
        private int _type = 0;

        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _message = string.Empty;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Defaults to local time when the object is built, so a record has a timestamp unless one
        /// is assigned.
        /// </summary>
        private DateTime _insertedtime = DateTime.Now;

        public DateTime InsertedTime
        {
            get { return _insertedtime; }
            set { _insertedtime = value; }
        }
    }
}
