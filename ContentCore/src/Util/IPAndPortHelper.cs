/*
 * Finds local ports that no TCP listener, UDP listener or TCP connection is using. One path scans
 * upward from a caller's start port and takes a fresh snapshot of the system's port tables for
 * every candidate. The other path, GetUnusedPort, combines that snapshot with the text of a
 * netstat -an run. It hands out ports from 50001 upward under a lock and remembers where it
 * stopped, so repeated or concurrent callers get distinct ports. Ports are only checked, not
 * reserved, so another process may still take one before the caller binds it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace ContentCore.Util
{
    /// <summary>
    /// IP和端口操作帮助类
    /// </summary>
    public static class IPAndPortHelper
    {
        /// <summary>
        /// Lock object that serialises GetUnusedPort, so two threads cannot read and advance
        /// inner_startPort at the same time.
        /// </summary>
        private static object inner_lockObject = new object();
        /// <summary>
        /// The next port GetUnusedPort tries; it moves past each port handed out and is shared by
        /// all callers for the life of the process.
        /// </summary>
        private static int inner_startPort = 50001;

        /// <summary>
        /// 获取被占用端口
        /// </summary>
        /// <returns></returns>
        private static List<int> GetPortIsInOccupiedState()
        {
            var r = new List<int>();
            try
            {
                IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                IPEndPoint[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();//获取本地计算机上的Internet协议版本 4 (IPv4) TCP 监听程序的信息。
                IPEndPoint[] udpConnInfoArray = ipGlobalProperties.GetActiveUdpListeners();//获取本地计算机上的 Internet 协议版本 4 (IPv4) UDP 监听程序的信息。
                TcpConnectionInformation[] tcpConnectionInformationArray = ipGlobalProperties.GetActiveTcpConnections();//有关本地计算机上的活动 TCP 连接的信息。
                // Ports come from three sources: TCP listeners, UDP listeners and the local end of
                // each active TCP connection, so a port held by an outgoing connection also counts
                // as taken.
                r.AddRange(tcpConnInfoArray.Select((m) => m.Port));
                r.AddRange(udpConnInfoArray.Select((m) => m.Port));
                r.AddRange(tcpConnectionInformationArray.Select((m) => m.LocalEndPoint.Port));
                r.Distinct();
            }
            catch (Exception err)
            {
                throw err;
            }
            return r;
        }


        /// <summary>
        /// 通过系统命令 “netstat -an” 获取系统网络端口使用情况
        /// </summary>
        /// <returns></returns>
        private static string GetPortIsInOccupiedStateByNetStat()
        {
            string r = string.Empty;
            try
            {
                using (Process process = new Process())
                {
                    // Runs netstat -an without a window and captures its output; ReadToEnd blocks
                    // until the process closes its output stream.
                    process.StartInfo = new ProcessStartInfo("netstat", "-an");
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.Start();
                    r = process.StandardOutput.ReadToEnd();
                    r = r.ToLower();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return r;
        }

        /// <summary>
        /// 获取可用端口
        /// </summary>
        /// <param name="startPort"></param>
        /// <returns></returns>
        public static int GetFirstAvailablePort(int startPort = 5000)
        {
            // For example, with startPort 5000 where 5000 and 5001 are taken, the method returns
            // 5002; it returns -1 if nothing below 65535 is free or startPort is 65535 or higher.
            for (var port = startPort; port < IPEndPoint.MaxPort; port++)
            {
                // Each check takes a new snapshot through GetUsedPorts, so a long scan queries the
                // system once per port.
                if (IPAndPortHelper.PortIsAvailable(port))
                    return port;
            }
            return -1;
        }

        /// <summary>
        /// 获取已被使用的端口列表
        /// </summary>
        /// <returns>已被使用的端口</returns>
        public static IList GetUsedPorts()
        {
            // Reads the same three tables as GetPortIsInOccupiedState and returns them as an
            // ArrayList of boxed ints, in which a port can appear more than once.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();//获取本地计算机上的传输控制协议版本 4 (IPv4) 端点的信息。
            IPEndPoint[] udpConnInfoArray = ipGlobalProperties.GetActiveUdpListeners();//获取本地计算机上的用户数据报协议版本 4 (IPv4) 端点的信息。
            TcpConnectionInformation[] tcpConnectionInformationArray = ipGlobalProperties.GetActiveTcpConnections();//传输控制协议版本 4 (IPv4) 端点的信息。
            IList allPorts = new ArrayList();
            foreach (IPEndPoint ep in tcpConnInfoArray)
            {
                allPorts.Add(ep.Port);
            }
            foreach (IPEndPoint ep in udpConnInfoArray)
            {
                allPorts.Add(ep.Port);
            }
            foreach (TcpConnectionInformation conn in tcpConnectionInformationArray)
            {
                allPorts.Add(conn.LocalEndPoint.Port);
            }
            return allPorts;
        }

        /// <summary>
        /// 检查指定的端口是否已用
        /// </summary>
        /// <param name="port">要检查的端口</param>
        /// <returns>true:可用, false 不可用</returns>
        public static bool PortIsAvailable(int port)
        {
            bool isAvailable = true;
            var portUsed = GetUsedPorts();
            foreach (int p in portUsed)
            {
                if (p == port)
                {
                    isAvailable = false;
                    break;
                }
            }
            return isAvailable;
        }

        /// <summary>
        /// 获取未被占用端口(线程安全) 
        /// </summary>
        /// <returns></returns>
        public static int GetUnusedPort()
        {
            lock (inner_lockObject)
            {
                // Both snapshots are taken once before the loop, so ports opened during the scan
                // are not seen.
                List<int> portIsInOccupiedState = IPAndPortHelper.GetPortIsInOccupiedState();
                string strCmdStat = IPAndPortHelper.GetPortIsInOccupiedStateByNetStat();
                for (int port = inner_startPort; port < 60000; port++)
                {
                    // A port is skipped if the netstat text contains a colon followed by its
                    // digits anywhere, or if the system tables list it. For example, with
                    // inner_startPort 50001 and ":50001" in the output, the method returns 50002
                    // and the next call starts at 50003.
                    if (strCmdStat.IndexOf(":" + port) < 0 && !portIsInOccupiedState.Contains(port))
                    {
                        // Moving the start past the returned port keeps the next caller from
                        // getting the same one, even before it is bound.
                        inner_startPort = port + 1;
                        return port;
                    }
                }
                // Reached when every port from inner_startPort to 59999 is taken; inner_startPort
                // goes back to 50001, so the next call scans the freed ports again.
                inner_startPort = 50001;
            }
            return -1;
        }
    }
}
