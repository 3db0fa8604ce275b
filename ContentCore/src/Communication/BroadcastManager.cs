/*
 * Finds devices over UDP. One socket is bound to each local IPv4 address, and each socket sends
 * the search keyword to the configured target. The sockets are then polled until the token is
 * cancelled. Every reply with five fields becomes a DiscoveredDevice and is passed to the caller's
 * callback. The method owns all of its sockets, and the finally block closes them however the
 * search ends.
 */
using ContentCore.Abstracts;
using ContentCore.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ContentCore.Communication
{
    /// <summary>
    /// 广播搜索：从本机每个IPv4地址向搜索地址(appSettings BroadcastIP)发送关键字，回复"IP,MAC,名称,版本,端口"
    /// </summary>
    public class BroadcastManager : IBroadcastManager
    {
        /// <summary>
        /// searchPro has the form "keyword:port". The callback is awaited inline, so a slow
        /// callback delays polling of every socket.
        /// </summary>
        public async Task StartSearch(CancellationToken token, Func<DiscoveredDevice, Task> func, string searchPro, int LocalPort)
        {
            // LastIndexOf lets the keyword itself contain colons. For example, "a:b:5000" gives
            // keyword "a:b" and port 5000.
            int split = searchPro.LastIndexOf(':');
            byte[] keyword = Encoding.ASCII.GetBytes(searchPro.Substring(0, split));
            // The setting is read on every call. A missing or malformed value makes Parse throw
            // before any socket is opened.
            IPAddress target = IPAddress.Parse(ConfigurationManager.AppSettings["BroadcastIP"]);
            IPEndPoint remote = new IPEndPoint(target, int.Parse(searchPro.Substring(split + 1)));

            List<UdpClient> clients = new List<UdpClient>();
            try
            {
                var localIps = NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(i => i.GetIPProperties().UnicastAddresses)
                    .Select(u => u.Address)
                    .Where(a => a.AddressFamily == AddressFamily.InterNetwork);
                foreach (IPAddress localIp in localIps)
                {
                    // Each address is bound to the same LocalPort so replies arrive on the
                    // interface that sent the query. A failed bind ends the search, and finally
                    // still closes the sockets opened so far.
                    UdpClient client = new UdpClient(new IPEndPoint(localIp, LocalPort));
                    clients.Add(client);
                    // Broadcast sending is switched on only when the target is exactly
                    // 255.255.255.255.
                    client.EnableBroadcast = target.Equals(IPAddress.Broadcast);
                    client.Send(keyword, keyword.Length, remote);
                }
                while (!token.IsCancellationRequested)
                {
                    bool idle = true;
                    // Available is checked first, so Receive below only runs on sockets that
                    // already hold data and does not wait.
                    foreach (UdpClient client in clients.Where(c => c.Available > 0))
                    {
                        idle = false;
                        IPEndPoint from = null;
                        // A reply such as "ip,mac,name,ver,8000" splits into exactly five fields.
                        string[] reply = Encoding.UTF8.GetString(client.Receive(ref from)).Split(',');
                        // Replies with a different field count or a non-numeric port are dropped
                        // without notice.
                        if (reply.Length == 5 && int.TryParse(reply[4], out int devPort))
                        {
                            // LocalIP records which local address got the reply, so later unicast
                            // traffic to the device can be bound to the same interface.
                            await func(new DiscoveredDevice
                            {
                                IP = reply[0],
                                MAC = reply[1],
                                DevName = reply[2],
                                Ver = reply[3],
                                DevPort = devPort,
                                LocalIP = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString()
                            });
                        }
                    }
                    if (idle)
                    {
                        // The loop sleeps only after a pass in which no socket had data, so a
                        // burst of replies is drained without delay.
                        await Task.Delay(20);
                    }
                }
            }
            finally
            {
                clients.ForEach(c => c.Close());
            }
        }
    }
}
