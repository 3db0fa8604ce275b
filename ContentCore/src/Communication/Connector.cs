/*
 * Wraps one IPv4 UDP socket that the constructor binds to a local endpoint, then receives on and
 * sends to one fixed remote endpoint. Right after binding, the constructor starts a background
 * polling loop that raises OnReceived once per datagram, passing the sender and an exact-length
 * copy of the bytes. Send and sendcmd both write to the remote address and port given at
 * construction. The static BindIP is shared by every instance and holds the bind address of the
 * most recent successful construction. Disposing cancels the loop and closes the socket; the
 * instance cannot be reused afterwards.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
namespace ContentCore.Communication
{
    /// <summary>
    /// 网络连接器
    /// </summary>
    public class Connector : IDisposable
    {
        public delegate void UdpRecvEventHandler(object sender, UdpRecvEventArgs e);

        /// <summary>
        /// 接收的回调
        /// </summary>
        public event UdpRecvEventHandler OnReceived;

        /// <summary>
        /// 日志
        /// </summary>
        private readonly ISimpleLogger logger;

        /// <summary>
        /// IP
        /// </summary>
        private readonly IPAddress ip;

        /// <summary>
        /// PORT
        /// </summary>
        private readonly int remoteport;

        public static IPAddress BindIP;
        private string LocalIp;
        private int LocalPort;

        /// <summary>
        /// 实例化(只能从程序集内部创建实例)
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="bindIP"></param>
        /// <param name="bindPort"></param>
        /// <param name="ip"></param>
        /// <param name="RemotePort"></param>
        internal Connector(ISimpleLogger logger, IPAddress bindIP, int bindPort, IPAddress ip, int RemotePort)
        {
            // Only logger and ip are null-checked; bindIP is used without a check on the next
            // lines.
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.ip = ip ?? throw new ArgumentNullException(nameof(ip));
            remoteport = RemotePort;
            LocalIp = bindIP.ToString();
            LocalPort = bindPort;

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                // If the bind fails, for example because the port is taken, the socket is closed
                // and the exception rethrown, so no receive loop starts and BindIP keeps its old
                // value.
                socket.Bind(new IPEndPoint(bindIP, bindPort));
            }
            catch
            {
                socket.Close();
                throw;
            }

            // Set only after a successful bind; with several instances, the last one constructed
            // wins.
            BindIP = bindIP;

            cts = new CancellationTokenSource();
            // Started last so the loop only ever sees a bound socket; the task is stored, not
            // awaited, so construction returns at once.
            recvTask = RecvLoop();
        }

        /// <summary>
        /// UDP Receive
        /// </summary>
        /// <returns></returns>
        private async Task RecvLoop()
        {
            // Reused for every read; ReceiveFrom overwrites it with the sender of the current
            // datagram.
            EndPoint ipep = new IPEndPoint(IPAddress.Any, 0);
            while (!cts.Token.IsCancellationRequested)
            {
                // Polls Available instead of blocking, so the cancellation check runs on every
                // pass of the loop.
                if (socket.Available > 0)
                {
                    var arr = new byte[socket.Available];
                    var len = socket.ReceiveFrom(arr, ref ipep);

                    try
                    {
                        // Copies exactly len bytes, e.g. Available 64 and len 48 gives a 48-byte
                        // array; subscriber exceptions are swallowed so they cannot end the loop.
                        OnReceived?.Invoke(this, new UdpRecvEventArgs(ipep, arr.AsSpan().Slice(0, len).ToArray()));
                    }
                    catch
                    {
                    }
                }
                // Yields between polls so the loop does not spin; the delay takes no token, so the
                // loop exits on the check after cancellation.
                await Task.Delay(1);
            }
        }

        /// <summary>
        /// UDP发送
        /// </summary>
        /// <param name="send">发送数据</param>
        /// <param name="bufIndex">偏移</param>
        /// <param name="bufLength">长度</param>
        public void Send(byte[] send, int bufIndex, int bufLength)
        {
            if (ip.Equals(IPAddress.Broadcast))
            {
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            }

            // bufIndex and bufLength pick a slice, e.g. Send(buf, 2, 10) sends bytes 2 through 11.
            socket.SendTo(send, bufIndex, bufLength, SocketFlags.None, new IPEndPoint(ip, remoteport));
        }

        /// <summary>
        /// Sends the whole array and, unlike Send, never sets the broadcast option.
        /// </summary>
        public void sendcmd(byte[] send)
        {
            socket.SendTo(send, 0, send.Length, SocketFlags.None, new IPEndPoint(ip, remoteport));
        }

        #region IDsiposable 相关

        private CancellationTokenSource cts;
        private Task recvTask;
        private Socket socket;
        private bool disposedValue;

        /// <summary>
        /// disposedValue makes repeat calls no-ops; each step has its own try so one failure still
        /// lets the later steps run.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    try
                    {
                        cts.Cancel();
                    }
                    catch 
                    {
                    }

                    try
                    {
                        cts.Dispose();
                    }
                    catch 
                    {
                    }

                    try
                    {
                        socket.Close();
                    }
                    catch 
                    {
                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Explicit implementation: reachable only through an IDisposable reference or a using
        /// statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            // 不要更改此代码。请将清理代码放入“Dispose(bool disposing)”方法中
            Dispose(disposing: true);
        }

        #endregion IDsiposable 相关
    }
}
