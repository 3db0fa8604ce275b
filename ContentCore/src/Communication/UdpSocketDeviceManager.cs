/*
 * Sends UDP command packets out of every usable IPv4 address of the machine at once, and waits for
 * the first reply from any of them. InitConnector builds one Connector per address into the static
 * LisConnectors list. SendWaitRecv, SendCore and SendCmd then send over every connector in that
 * list, and CloseConnector disposes them. SendFormat builds the framed packets that callers pass
 * in. Sent bytes are traced as TX, and each connector's received bytes are traced as RX.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ContentCore.Communication
{
    public class UdpSocketDeviceManager : IUdpSocketDeviceManager
    {
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Because the list is static, every instance shares it, and each constructor call replaces
        /// it with an empty list.
        /// </summary>
        public static List<Connector> LisConnectors;
        public UdpSocketDeviceManager(ISimpleLogger simpleLogger)
        {
            this.logger = simpleLogger ?? throw new ArgumentNullException(nameof(simpleLogger));
            LisConnectors = new List<Connector>();
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void CloseConnector()
        {
            if (LisConnectors.Count > 0)
            {
                foreach (var item in LisConnectors)
                {
                    ((IDisposable)item)?.Dispose();
                }
            }
            LisConnectors.Clear();
        }
        public void InitConnector(IPAddress localIp, int localPort, IPAddress remoteIp, int remotePort)
        {
            // Disposes connectors left from an earlier call, so repeated initialisation does not
            // leave old connectors sending and logging.
            CloseConnector();
            var interfaceList = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var interfaceItem in interfaceList)
            {
                var unicastAddresses = interfaceItem.GetIPProperties().UnicastAddresses;
                foreach (var unicastItem in unicastAddresses)
                {
                    // Each qualifying address gets its own connector bound to it with the same
                    // localPort. A machine with two such addresses therefore sends every packet
                    // twice, once from each address.
                    if (unicastItem.Address.AddressFamily == AddressFamily.InterNetwork && IsPreferred(unicastItem))
                    {
                        //初始化Connector
                        Connector connector = new Connector(logger, unicastItem.Address, localPort, remoteIp, remotePort);
                        // This handler stays for the connector's lifetime and only logs traffic;
                        // reply matching is added per request in SendCore.
                        connector.OnReceived += (sender, e) => logger.Trace(publicFun.ConvertHexToString(publicFun.ByteToHexStr(e.Recv)), TraceType.RX);
                        LisConnectors.Add(connector);
                    }
                }
            }

        }

        /// <summary>
        /// Each attempt uses a fresh completion source. With repeatTimes 3, timeouts on tries 1 and
        /// 2 retry, and a third timeout returns null; with 0 or 1 there is a single try. Any other
        /// exception also returns null.
        /// </summary>
        public async Task<byte[]> SendWaitRecv(byte[] buf, TimeSpan timeout, uint repeatTimes)
        {
            int times = 0;
            while (true)
            {
                times++;
                try
                {
                    var taskCompletionSource = new TaskCompletionSource<byte[]>();
                    // A zero timeout arms no cancellation, so the await lasts until a reply
                    // arrives.
                    if (!timeout.Equals(TimeSpan.Zero))
                    {
                        var cancellationTokenSource = new CancellationTokenSource(timeout);
                        var token = cancellationTokenSource.Token;
                        var registration = token.Register((tcs) => ((TaskCompletionSource<byte[]>)tcs).TrySetCanceled(), taskCompletionSource);
                        // Frees the timer and its registration once the attempt ends, whether by a
                        // reply or by a timeout.
                        taskCompletionSource.Task.ContinueWith((t) => { registration.Dispose(); cancellationTokenSource.Dispose(); });
                    }
                    SendCore(buf, taskCompletionSource);
                    return await taskCompletionSource.Task.ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    if (repeatTimes > 0 && times < repeatTimes)
                        continue;
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }

            }
        }
        private Task SendCore(byte[] buf, TaskCompletionSource<byte[]> waitTCS = null)
        {
            // The first reply of at least 3 bytes from any connector completes the wait;
            // TrySetResult turns later replies into no-ops.
            void OnRecv(object sender, UdpRecvEventArgs e)
            {
                if (e.Recv.Length < 3)
                    return;
                waitTCS.TrySetResult(e.Recv.AsSpan().Slice(0).ToArray());
            }
            foreach (var con in LisConnectors)
            {
                try
                {
                    if (waitTCS != null)
                    {
                        con.OnReceived += OnRecv;
                        // Detaches the handler when the attempt finishes, so handlers do not pile
                        // up on the connector across requests and retries.
                        waitTCS.Task.ContinueWith((t) => con.OnReceived -= OnRecv);
                    }
                    //从指定网卡发送
                    con.Send(buf, 0, buf.Length);
                }
                catch { }
            }
            logger.Trace(publicFun.ConvertHexToString(publicFun.ByteToHexStr(buf)) + "\r", TraceType.TX);
            // Sending happens synchronously; the returned task is already complete, and the reply
            // comes back only through waitTCS.
            return Task.CompletedTask;
        }
        public byte[] SendFormat(String DevMac, byte CMD, String username, String pwd)
        {
            try
            {
                // Frame layout: header 0xFF, length byte 0x13, the command, device MAC bytes from
                // index 3, up to 6 username bytes from index 9, password bytes from index 15, and
                // the checksum at 21.
                byte[] pack = new byte[22];
                pack[0] = 0xFF;
                pack[1] = 0x13;
                pack[2] = CMD;
                byte[] DevMacByte = publicFun.HexStringToByteArray(DevMac);
                byte[] userByte = System.Text.Encoding.Default.GetBytes(username);
                byte[] pwdByte = System.Text.Encoding.Default.GetBytes(pwd);
                for (int i = 0; i < DevMacByte.Length; i++)
                {
                    pack[i + 3] = DevMacByte[i];
                }
                for (int i = 0; i < userByte.Length && i < 6; i++)
                {
                    pack[i + 9] = userByte[i];
                }
                for (int i = 0; i < pwdByte.Length; i++)
                {
                    pack[i + 15] = pwdByte[i];
                }
                // Clearing the checksum slot means publicFun.LRC reads the whole frame with that
                // byte as 0.
                pack[21] = 0;
                pack[21] = publicFun.LRC(pack);
                return pack;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and reported to the caller as null.
                MessageBox.Show(ex.Message);
            }
            return null;
        }
        public byte[] SendFormat(String DevMac, byte CMD, String username, String pwd, byte[] buf, int length)
        {
            try
            {
                // Example: length 4 gives a 26-byte frame, with length byte 0x17, payload at
                // indexes 21 to 24 and the checksum at 25.
                byte[] pack = new byte[22 + length];
                //初始化
                for (int i = 0; i < pack.Length; i++)
                {
                    pack[i] = 0x00;
                }
                pack[0] = 0xFF;
                pack[1] = (byte)(0x13 + length);
                pack[2] = CMD;
                byte[] DevMacByte = publicFun.HexStringToByteArray(DevMac);
                byte[] userByte = System.Text.Encoding.Default.GetBytes(username);
                byte[] pwdByte = System.Text.Encoding.Default.GetBytes(pwd);
                for (int i = 0; i < DevMacByte.Length; i++)
                {
                    pack[i + 3] = DevMacByte[i];
                }
                for (int i = 0; i < userByte.Length && i < 6; i++)
                {
                    pack[i + 9] = userByte[i];
                }
                for (int i = 0; i < pwdByte.Length; i++)
                {
                    pack[i + 15] = pwdByte[i];
                }
                // When buf is exactly length bytes, the checksum slot after it is still 0 at the
                // moment LRC reads the frame.
                buf.CopyTo(pack, 21);
                pack[21 + length] = publicFun.LRC(pack);
                return pack;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Registers no reply handler and calls each connector's sendcmd rather than Send; a
        /// failure on one connector is ignored.
        /// </summary>
        public void SendCmd(byte[] buf)
        {
            foreach (var con in LisConnectors)
            {
                try
                {
                    con.sendcmd(buf);
                }
                catch { }
            }
            logger.Trace(publicFun.ConvertHexToString(publicFun.ByteToHexStr(buf)) + "\r", TraceType.TX);
        }

        /// <summary>
        /// Mono未实现DuplicateAddressDetectionState，此时视为可用地址
        /// </summary>
        private static bool IsPreferred(UnicastIPAddressInformation unicastItem)
        {
            try
            {
                // Only NotImplementedException counts as usable; any other exception propagates to
                // InitConnector.
                return unicastItem.DuplicateAddressDetectionState == DuplicateAddressDetectionState.Preferred;
            }
            catch (NotImplementedException)
            {
                return true;
            }
        }
    }
}
