/*
 * Carries one received datagram, the sender endpoint and its bytes, both required non-null. The
 * properties return the stored references directly, so readers share one array.
 */
using System;
using System.Net;

namespace ContentCore.Communication
{
    /// <summary>
    /// UDP接收信息的端口号和数据
    /// </summary>
    public class UdpRecvEventArgs : EventArgs
    {
        private readonly EndPoint ipep;
        private readonly byte[] recvBuf;

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="ipep"></param>
        /// <param name="recvBuf"></param>
        public UdpRecvEventArgs(EndPoint ipep, byte[] recvBuf)
        {
            this.ipep = ipep ?? throw new ArgumentNullException(nameof(ipep));
            this.recvBuf = recvBuf ?? throw new ArgumentNullException(nameof(recvBuf));
        }

        public EndPoint RemoteEP => ipep;
        public byte[] Recv => recvBuf;
    }
}
