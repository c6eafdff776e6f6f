/*
 * Two enums with explicit values starting at 1; an EnumSearch value picks the search engine whose
 * URL, pattern and text encoding Indexed uses.
 */
namespace ZZBox
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum EnumOperation
    {
        Add = 1,
        Update = 2,
        Delete = 3
    }

    /// <summary>
    /// 搜索引擎
    /// </summary>
    public enum EnumSearch
    {
        Baidu = 1,
        Google = 2,
        Soso = 3,
        Sogou = 4,
        Yahoo = 5,
        Bing = 6,
        Youdao = 7
    }
}
