/*
 * Carries a site's profile values (title, description, creation date, language, owner, phone,
 * address, category, rank and speed) as plain strings. No values are parsed or checked here, so
 * numbers such as Rank and SpeedNum stay text.
 */
namespace ZZBox
{
    /// <summary>
    /// A pure data holder: each property reads and writes its own private field, and no property
    /// depends on another.
    /// </summary>
    public class AlexaInfos
    {
        #region
        /// <summary>
        /// 网站标题
        /// </summary>
        public string Title { get { return _title; } set { _title = value; } }

        /// <summary>
        /// 网站描述
        /// </summary>
        public string Desc { get { return _desc; } set { _desc = value; } }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string Created { get { return _created; } set { _created = value; } }

        /// <summary>
        /// 网站语言
        /// </summary>
        public string Language { get { return _language; } set { _language = value; } }


        /// <summary>
        /// 使用者
        /// </summary>
        public string OwnerName { get { return _ownername; } set { _ownername = value; } }


        /// <summary>
        /// 网站电话
        /// </summary>
        public string Phone { get { return _phone; } set { _phone = value; } }


        /// <summary>
        /// 网站备案地址
        /// </summary>
        public string Address { get { return _address; } set { _address = value; } }

        /// <summary>
        /// 网站类别
        /// </summary>
        public string Category { get { return _category; } set { _category = value; } }

        /// <summary>
        /// 排名
        /// </summary>
        public string Rank { get { return _rank; } set { _rank = value; } }

        /// <summary>
        /// 速度
        /// </summary>
        public string Speed { get { return _speed; } set { _speed = value; } }

        /// <summary>
        /// 速度数值
        /// </summary>
        public string SpeedNum { get { return _speednum; } set { _speednum = value; } }
        #endregion

        /// <summary>
        /// Every field starts as string.Empty, so a new instance reads empty strings instead of
        /// null; a setter can still store null.
        /// </summary>
        private string _title = string.Empty;
        private string _desc = string.Empty;
        private string _created = string.Empty;
        private string _language = string.Empty;
        private string _ownername = string.Empty;
        private string _phone = string.Empty;
        private string _address = string.Empty;
        private string _category = string.Empty;
        private string _rank = string.Empty;
        private string _speed = string.Empty;
        private string _speednum = string.Empty;
    }
}
