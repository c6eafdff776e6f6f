/*
 * Holds one monitored website's record as plain mutable properties with no logic: an id, a url and
 * a type string, plus IsVisit, Status, VisitCount and NormalCount integers.
 */
namespace ZZBox
{
    public class MonitorWebSiteInfo
    {
        /// <summary>
        /// Starts at -1 until a caller assigns an id.
        /// </summary>
        private int _websiteid = -1;

        public int WebSiteID
        {
            get { return _websiteid; }
            set { _websiteid = value; }
        }

        private string _url = string.Empty;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _type = string.Empty;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// IsVisit defaults to 1, unlike Status and both counters, which start at 0.
        /// </summary>
        private int _isvisit = 1;

        public int IsVisit
        {
            get { return _isvisit; }
            set { _isvisit = value; }
        }

        private int _status = 0;

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private int _visitCount = 0;

        public int VisitCount
        {
            get { return _visitCount; }
            set { _visitCount = value; }
        }

        private int _normalCount = 0;

        public int NormalCount
        {
            get { return _normalCount; }
            set { _normalCount = value; }
        }

    }
}
