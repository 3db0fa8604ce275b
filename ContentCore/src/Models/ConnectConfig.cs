/*
 * A process-wide holder for the current connection type; it is Unknown until something sets it.
 */
namespace ContentCore.Models
{
    /// <summary>
    /// 当前连接方式
    /// </summary>
    public class ConnectConfig
    {
        public static ConnectConfig Instance { get; } = new ConnectConfig();

        public ConnectType Type { get; set; } = ConnectType.Unknown;
    }
}
