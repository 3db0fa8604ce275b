/*
 * Plain data holders: one pairs a command with its queried value, the other pairs a reply status
 * with its text.
 */
namespace ContentCore.Models
{
    /// <summary>
    /// 查询到的参数
    /// </summary>
    public class QueryParam
    {
        public Cmd cmd { get; set; }
        public string param { get; set; }
    }

    /// <summary>
    /// 解析后的回复
    /// </summary>
    public class NetRcv
    {
        public orderStatus orderStatus { get; set; }
        public string paramData { get; set; }
    }
}
