using System;
using System.Net;
using System.Threading.Tasks;

namespace ContentCore.Abstracts
{
    /// <summary>
    /// UDP Socket的通用方法集
    /// </summary>
    public interface IUdpSocketDeviceManager
    {
        /// <summary>
        /// 初始化连接器
        /// </summary>
        void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort);

        void CloseConnector();

        /// <summary>
        /// 发送并等待接收
        /// </summary>
        /// <param name="buf">数据</param>
        /// <param name="timeout">超时等待时间</param>
        /// <param name="repeatTimes">重发次数:至少执行一次</param>
        /// <returns>返回发送结果</returns>
        Task<byte[]> SendWaitRecv(byte[] buf, TimeSpan timeout, uint repeatTimes);

        byte[] SendFormat(string DevMac, byte CMD, string username, string pwd);

        byte[] SendFormat(string DevMac, byte CMD, string username, string pwd, byte[] buf, int length);

        /// <summary>
        /// 只发送命令
        /// </summary>
        /// <param name="buf">数据</param>

        void SendCmd(byte[] buf);
    }
}
