using System;

namespace ContentCore.Models
{
    /// <summary>
    /// 连接类型(参数)
    /// </summary>
    [Flags]
    public enum ConnectType
    {
        /// <summary>
        /// 非Socket或UART
        /// </summary>
        OTHER = 0,
        /// <summary>
        /// 串口
        /// </summary>
        UART = 1,
        /// <summary>
        /// 套接字
        /// </summary>
        Socket = 2,
        /// <summary>
        /// 网络(同Socket)
        /// </summary>
        Net = Socket,
        /// <summary>
        /// 串口(同UART)
        /// </summary>
        Serial = UART,
        /// <summary>
        /// 未连接(同OTHER)
        /// </summary>
        Unknown = OTHER
    }
}
