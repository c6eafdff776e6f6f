/*
 * Serializable classes shaped as a nested search response. GoogleSearch holds a ResponseData, a
 * details string and a status code. ResponseData holds a list of ResultItem and a Cursor, and
 * Cursor holds paging data with a list of PageItem. Nested objects and lists are created in field
 * initializers, so a new GoogleSearch already has an empty results list, a Cursor and an empty
 * pages list, and none of them is null.
 */
using System;
using System.Collections.Generic;

namespace ZZBox
{
    [Serializable]
    public class GoogleSearch
    {
        #region "实体接口"
        public ResponseData responseData { get { return _responseData; } set { _responseData = value; } }
        public string responseDetails { get { return _responseDetails; } set { _responseDetails = value; } }
        public int responseStatus { get { return _responseStatus; } set { _responseStatus = value; } }
        #endregion
        private ResponseData _responseData = new ResponseData();
        /// <summary>
        /// Unlike the other backing fields, these two are public, so the same value can be reached
        /// both as the field and through its property.
        /// </summary>
        public string _responseDetails = string.Empty;
        public int _responseStatus;
    }
    [Serializable]
    public class ResultItem
    {
        #region "实体接口"
        public string GsearchResultClass { get { return _gsearchResultClass; } set { _gsearchResultClass = value; } }
        public string unescapedUrl { get { return _unescapedUrl; } set { _unescapedUrl = value; } }
        public string url { get { return _url; } set { _url = value; } }
        public string visibleUrl { get { return _visibleUrl; } set { _visibleUrl = value; } }
        public string cacheUrl { get { return _cacheUrl; } set { _cacheUrl = value; } }
        public string title { get { return _title; } set { _title = value; } }
        public string titleNoFormatting { get { return _titleNoFormatting; } set { _titleNoFormatting = value; } }
        public string content { get { return _content; } set { _content = value; } }
        #endregion
        private string _gsearchResultClass = string.Empty;
        private string _unescapedUrl = string.Empty;
        private string _url = string.Empty;
        private string _visibleUrl = string.Empty;
        private string _cacheUrl = string.Empty;
        private string _title = string.Empty;
        private string _titleNoFormatting = string.Empty;
        private string _content = string.Empty;
    }
    [Serializable]
    public class PageItem
    {
        #region "实体接口"
        public string start { get { return _start; } set { _start = value; } }
        /// <summary>
        /// label is an int while start stays a string; neither value is converted here.
        /// </summary>
        public int label { get { return _label; } set { _label = value; } }
        #endregion
        private string _start = string.Empty;
        private int _label;
    }
    [Serializable]
    public class Cursor
    {

        #region "实体接口"
        /// <summary>
        /// Counts and times are kept as text exactly as supplied, while currentPageIndex is an int
        /// that starts at 0.
        /// </summary>
        public string resultCount { get { return _resultCount; } set { _resultCount = value; } }
        public List<PageItem> pages { get { return _pages; } set { _pages = value; } }
        public string estimatedResultCount { get { return _estimatedResultCount; } set { _estimatedResultCount = value; } }
        public int currentPageIndex { get { return _currentPageIndex; } set { _currentPageIndex = value; } }
        public string moreResultsUrl { get { return _moreResultsUrl; } set { _moreResultsUrl = value; } }
        public string searchResultTime { get { return _searchResultTime; } set { _searchResultTime = value; } }
        #endregion

        private string _resultCount = string.Empty;
        private List<PageItem> _pages = new List<PageItem>();
        private string _estimatedResultCount = string.Empty;
        private int _currentPageIndex;
        private string _moreResultsUrl = string.Empty;
        private string _searchResultTime = string.Empty;

    }
    [Serializable]
    public class ResponseData
    {
        #region "实体接口"
        /// <summary>
        /// Both setters accept null, which would replace the instance created at construction.
        /// </summary>
        public List<ResultItem> results { get { return _results; } set { _results = value; } }
        public Cursor cursor { get { return _cursor; } set { _cursor = value; } }
        #endregion
        private List<ResultItem> _results = new List<ResultItem>();
        private Cursor _cursor = new Cursor();
    }
}
