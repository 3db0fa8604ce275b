/*
 * Stand-in for the CAN/CANopen gateway device (设备模拟器), written from the program's own callers
 * (FrmMain, OrderCmd, NetConnectForm, UdpSocketDeviceManager), not from any maker's documents.
 * It holds the parameters and the four PDO tables in memory (current, saved, factory) and answers
 * on UDP 127.0.0.1:port (only senders in 127.0.0.0/8): the program's search keyword, the AT text protocol
 * and the binary module-address frames (0x04 read, 0x05 write). With --serial PATH it also speaks
 * the AT protocol on a pty (data mode until AT+ENTM, back with AT+Z). One stdout line per request.
 * Usage: mono DeviceSimulator.exe [--port N] [--serial PATH]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ContentCore.Communication;

namespace DeviceSimulator
{
    /// <summary>
    /// 设备状态：参数（按查询名）+ 四张 PDO 表（按 Id 排序，每行是原样保存的文本）
    /// </summary>
    class State
    {
        public Dictionary<string, string> P = new Dictionary<string, string>();
        public Dictionary<string, SortedDictionary<int, string>> T = new Dictionary<string, SortedDictionary<int, string>>();

        public State Clone()
        {
            var s = new State { P = new Dictionary<string, string>(P) };
            foreach (var kv in T) s.T[kv.Key] = new SortedDictionary<int, string>(kv.Value);
            return s;
        }
    }

    static class Program
    {
        // query name, set name (null = read only), value check, initial value (GETBR is kept in its set form)
        static readonly string[][] Params =
        {
            new[] { "PT", null, null, "CANopen-GW" },
            new[] { "FV", null, null, "V1.0.0" },
            new[] { "MAC", null, null, "D4AD20A1B2C3" },
            new[] { "SN", null, null, "00000000000001" },
            new[] { "GETCANM", "CANType", @"^(Master|Slave)$", "Slave" },
            new[] { "GETBR", "CANBaud", @"^(\d+|custom),[^,]*,[^,]*$", "500,1,NDTF" },
            new[] { "GETCANSET", "CANBaudUserDefinedTIMR", @"^\d{1,4},\d{1,4},[1-9]\d{0,3},\d{1,4}$", "13,2,4,1" },
            new[] { "GETI", "Baud", @"^\d+,\d+,[^,]+,(NONE|ODD|EVEN)$", "115200,8,1,NONE" },
            new[] { "GETE", "WANNEG", @"^(DHCP|STATIC),[^,]*,[^,]*,[^,]*$", "STATIC,192.168.0.7,255.255.255.0,192.168.0.1" },
            new[] { "DNS", "DNS", @"^[^,]*$", "192.168.0.1" },
            new[] { "GETG", "WKMOD", @"^(TCPC|TCPS|UDPC|UDPS|MULT),[^,]*,\d+$", "TCPC,192.168.0.201,502" },
            new[] { "BS", "SOCKALPT", @"^\d+,\d+$", "502,502" },
            new[] { "MDEV", "MDBSMOD", @"^(RTUM|TCPM)$", "RTUM" },
            new[] { "NODE", "NODEID", @"^([1-9]|[1-9]\d|1[01]\d|12[0-7])$", "1" },
        };

        // CAN 波特率（kbit/s），其余只接受 custom
        static readonly string[] Rates = { "5", "10", "20", "40", "50", "80", "100", "125", "200", "250", "400", "500", "666", "800", "1000" };

        // PDO 表及每行字段数；删除 TPDO/RPDO 时连带删除 TPDOPT/RPDOPT 中属于它的变量
        static readonly Dictionary<string, int> Fields = new Dictionary<string, int> { { "TPDO", 5 }, { "TPDOPT", 10 }, { "RPDO", 3 }, { "RPDOPT", 10 } };

        static int port = 48899;
        static State current, saved;
        static byte[] block;                        // 67 字节模块地址块（0x04 读 / 0x05 写），其中的地址只存在 GETE 参数里
        static readonly object gate = new object();

        static void Main(string[] args)
        {
            string serial = null;
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 < args.Length && args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (i + 1 < args.Length && args[i] == "--serial") serial = args[i + 1];
                else { Console.WriteLine("usage: DeviceSimulator.exe [--port N] [--serial PATH]"); return; }
            }
            Clear();
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("DeviceSimulator: udp 127.0.0.1:{0}{1}", port, serial == null ? "" : ", serial " + serial);
            if (serial != null) new Thread(() => SerialLoop(serial)) { IsBackground = true }.Start();

            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] req;
                try { req = udp.Receive(ref from); }
                catch (SocketException) { continue; }
                if (from.Address.GetAddressBytes()[0] != 127) continue;   // 只回环地址
                string where = "udp " + from;
                byte[] ans;
                if (req.Length > 0 && req[0] == 0xFF)
                {
                    lock (gate) ans = Frame(req);
                    Log(where, Hex(req), ans == null ? "(other MAC, no answer)" : "[" + ans.Length + "] " + Hex(ans));
                }
                else
                {
                    string text = Encoding.UTF8.GetString(req);
                    string reply = null;
                    if (text.StartsWith("AT")) reply = Handle(text);
                    else if (text == NetConnectForm.KeyWords) lock (gate) reply = string.Format("127.0.0.1,{0},CAN-GW,{1},{2}", current.P["MAC"], current.P["FV"], port);   // 搜索应答
                    Log(where, text, reply ?? "(not the search keyword, no answer)");
                    ans = reply == null ? null : Encoding.UTF8.GetBytes(reply);
                }
                if (ans != null) udp.Send(ans, ans.Length, from);
            }
        }

        /// <summary>
        /// 恢复出厂：当前、保存的参数和地址块都回到初始值
        /// </summary>
        static void Clear()
        {
            current = Factory();
            saved = Factory();
            block = new byte[67];
            Bytes(current.P["MAC"]).CopyTo(block, 53);
        }

        /// <summary>
        /// 0x04 读到的地址块：字节 3 的最高位 = 静态 IP，9/13/17 起是 IP、网关、掩码（倒序），都取自 GETE
        /// </summary>
        static byte[] ReadBlock()
        {
            string[] address = current.P["GETE"].Split(',');        // 方式,IP,掩码,网关
            byte[] result = (byte[])block.Clone();
            result[3] = address[0] == "STATIC" ? (byte)0x80 : (byte)0;
            IpBytes(address[1]).CopyTo(result, 9);
            IpBytes(address[3]).CopyTo(result, 13);
            IpBytes(address[2]).CopyTo(result, 17);
            return result;
        }

        /// <summary>
        /// 0x05 写入的地址块：地址写进 GETE（模块直接保存，当前和保存的参数都改）
        /// </summary>
        static void WriteBlock(byte[] written)
        {
            block = written;
            string address = string.Join(",", (block[3] & 0x80) != 0 ? "STATIC" : "DHCP", IpText(block, 9), IpText(block, 17), IpText(block, 13));
            current.P["GETE"] = address;
            saved.P["GETE"] = address;
        }

        static byte[] IpBytes(string text)
        {
            IPAddress ip;
            return (IPAddress.TryParse(text, out ip) ? ip : IPAddress.Any).GetAddressBytes().Reverse().ToArray();
        }

        static string IpText(byte[] data, int offset)
        {
            return new IPAddress(data.Skip(offset).Take(4).Reverse().ToArray()).ToString();
        }

        static State Factory()
        {
            var s = new State();
            foreach (var p in Params) s.P[p[0]] = p[3];
            foreach (var t in Fields.Keys) s.T[t] = new SortedDictionary<int, string>();
            s.T["TPDO"][1] = "1,1,181,0,0";
            s.T["TPDOPT"][1] = "1,1,Var1,2,0,0,0001,3,1,0";
            return s;
        }

        /// <summary>
        /// One AT command (with or without the trailing \r\n) → the whole answer text.
        /// </summary>
        static string Handle(string line)
        {
            string cmd = line.TrimEnd('\r', '\n');
            if (!cmd.StartsWith("AT+")) return Err(1);
            string body = cmd.Substring(3);
            int eq = body.IndexOf('=');
            lock (gate)
            {
                if (eq >= 0) return Set(body.Substring(0, eq), body.Substring(eq + 1));
                if (body.EndsWith("?")) return Query(body.Substring(0, body.Length - 1));
                return Action(body);
            }
        }

        static string Query(string name)
        {
            string t = TableOf(name, "GET");
            if (t != null) return Reply(name, current.T[t].Count.ToString());   // 行数
            if (!current.P.ContainsKey(name)) return Err(1);
            return Reply(name, name == "GETBR" ? ShowBaud() : current.P[name]);
        }

        static string Set(string name, string value)
        {
            string t;
            int id;
            if ((t = TableOf(name, "GET")) != null)                 // 分页：page,size（第 1 页 = 第 1..size 行）
            {
                var a = value.Split(',');
                int page, size;
                if (a.Length != 2 || !int.TryParse(a[0], out page) || !int.TryParse(a[1], out size) || page < 1 || size < 1) return Err(2);
                return Reply(name, string.Join("\r\n", current.T[t].Values.Skip((page - 1) * size).Take(size)));
            }
            if ((t = TableOf(name, "ADD")) != null)                 // 新增，或替换相同 Id 的行
            {
                var f = value.Split(',');
                if (f.Length != Fields[t] || !int.TryParse(f[0], out id) || id < 1) return Err(2);
                current.T[t][id] = value;
                return "OK\r\n";
            }
            if ((t = TableOf(name, "DEL")) != null)
            {
                string row;
                if (!int.TryParse(value, out id) || !current.T[t].TryGetValue(id, out row)) return Err(2);
                current.T[t].Remove(id);
                if (!t.EndsWith("PT"))
                {
                    string pdoId = row.Split(',')[1];
                    var vars = current.T[t + "PT"];
                    foreach (int k in vars.Where(kv => kv.Value.Split(',')[1] == pdoId).Select(kv => kv.Key).ToList()) vars.Remove(k);
                }
                return "OK\r\n";
            }
            var p = Params.FirstOrDefault(x => x[1] == name);
            if (p == null) return Err(1);
            if (!Regex.IsMatch(value, p[2])) return Err(2);
            if (name == "CANBaud" && !value.StartsWith("custom,") && !Rates.Contains(value.Split(',')[0])) return Err(2);
            current.P[p[0]] = value;
            return "OK\r\n";
        }

        static string Action(string name)
        {
            switch (name)
            {
                case "SAVE": saved = current.Clone(); break;
                case "E": current = saved.Clone(); break;       // 重启：回到保存的参数
                case "CLEAR": Clear(); break;
                case "ENTM": case "Z": break;                   // 串口的模式切换在 SerialLoop 里；网络上只回 OK
                default: return Err(1);
            }
            return "OK\r\n";
        }

        /// <summary>
        /// GETBR 的显示：500 → 500K；custom → custom(36000/(BRP*(1+BS1+BS2))K)
        /// </summary>
        static string ShowBaud()
        {
            string v = current.P["GETBR"];
            int c = v.IndexOf(',');
            string rate = v.Substring(0, c) + "K";
            if (rate == "customK")
            {
                int[] t = current.P["GETCANSET"].Split(',').Select(int.Parse).ToArray();   // BS1,BS2,BRP,SJW
                rate = "custom(" + 36000 / (t[2] * (1 + t[0] + t[1])) + "K)";
            }
            return rate + v.Substring(c);
        }

        static string TableOf(string name, string prefix)
        {
            return name.StartsWith(prefix) && Fields.ContainsKey(name.Substring(prefix.Length)) ? name.Substring(prefix.Length) : null;
        }

        static string Reply(string name, string value) { return "+" + name + ":" + value + "\r\nOK\r\n"; }

        static string Err(int n) { return "+ERR:" + n + "\r\n"; }

        /// <summary>
        /// Binary frame FF,len,cmd,MAC(6),user(6),pwd(6),[data],LRC → reply, or null for another MAC.
        /// </summary>
        static byte[] Frame(byte[] f)
        {
            byte cmd = f.Length > 2 ? f[2] : (byte)0;
            int sum = 0;
            for (int i = 1; i < f.Length; i++) sum += f[i];
            if (f.Length < 22 || f[1] != f.Length - 3 || (sum & 0xFF) != 0) return new byte[] { 0xFF, 1, cmd, 0x45 };
            if (Hex(f).Substring(6, 12) != current.P["MAC"]) return null;
            if (Encoding.ASCII.GetString(f, 9, 12) != "admin\0admin\0") return new byte[] { 0xFF, 1, cmd, 0x50 };
            if (cmd == 0x04 && f.Length == 22)
            {
                var r = new byte[130];
                ReadBlock().CopyTo(r, 0);
                return r;
            }
            if (cmd == 0x05 && f.Length == 22 + 67)
            {
                WriteBlock(f.Skip(21).Take(67).ToArray());    // 只是保存的设置，不会向其中的 IP 发送任何东西
                return new byte[] { 0xFF, 1, 5, 0x4B };
            }
            return new byte[] { 0xFF, 1, cmd, 0x45 };
        }

        /// <summary>
        /// 串口：数据模式下只认 AT+ENTM；配置模式下整套 AT 指令，AT+Z 回到数据模式。
        /// The pty is reopened when it closes (e.g. socat restarted).
        /// </summary>
        static void SerialLoop(string path)
        {
            bool config = false;
            string lastError = null;
            while (true)
            {
                try
                {
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    {
                        lastError = null;
                        var buf = new byte[1024];
                        var pending = new List<byte>();
                        int n, end;
                        while ((n = fs.Read(buf, 0, buf.Length)) > 0)
                        {
                            pending.AddRange(buf.Take(n));
                            while ((end = IndexOfCrLf(pending)) >= 0)
                            {
                                string line = Encoding.UTF8.GetString(pending.ToArray(), 0, end);
                                pending.RemoveRange(0, end + 2);
                                string ans;
                                if (!config) config = (ans = line == "AT+ENTM" ? "OK\r\n" : null) != null;
                                else if (line == "AT+Z") { ans = "OK\r\n"; config = false; }
                                else ans = Handle(line);
                                Log("serial", line, ans ?? "(data mode, no answer)");
                                if (ans == null) continue;
                                var b = Encoding.UTF8.GetBytes(ans);
                                fs.Write(b, 0, b.Length);
                                fs.Flush();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message != lastError) Console.WriteLine("serial {0}: {1}", path, lastError = ex.Message);
                }
                Thread.Sleep(1000);
            }
        }

        static int IndexOfCrLf(List<byte> p)
        {
            for (int i = 0; i + 1 < p.Count; i++)
                if (p[i] == '\r' && p[i + 1] == '\n') return i;
            return -1;
        }

        static void Log(string where, string req, string ans)
        {
            Console.WriteLine("{0} {1} -> {2}", where, Short(req), Short(ans));
        }

        static string Short(string s)
        {
            s = s.Replace("\r", "\\r").Replace("\n", "\\n");
            return s.Length > 80 ? s.Substring(0, 77) + "..." : s;
        }

        static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }

        static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
