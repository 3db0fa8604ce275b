/*
 * One reply to a broadcast search. The device's own fields are stored as received text, and the
 * local address that got the reply is kept with them.
 */
namespace ContentCore.Models
{
    /// <summary>
    /// 搜索到的设备
    /// </summary>
    public class DiscoveredDevice
    {
        public string IP { get; set; }
        public string MAC { get; set; }
        public string DevName { get; set; }
        public string Ver { get; set; }
        /// <summary>
        /// 设备的UDP端口
        /// </summary>
        public int DevPort { get; set; }
        /// <summary>
        /// 收到回复的本机地址
        /// </summary>
        public string LocalIP { get; set; }
    }
}
