/*
 * Stand-in for the CAN/CANopen gateway device (设备模拟器), written from the program's own callers
 * (FrmMain, OrderCmd, NetConnectForm, UdpSocketDeviceManager), not from any maker's documents.
 * UDP on 127.0.0.1, loopback senders only; with --serial PATH also AT on a pty. One stdout line per request.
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
	/// 设备状态：参数 + 四张 PDO 表（按 Id 排序）
	/// </summary>
	class State
	{
		public Dictionary<string, string> Values = new Dictionary<string, string>();
		public Dictionary<string, SortedDictionary<int, string>> Tables = new Dictionary<string, SortedDictionary<int, string>>();

		public State Clone()
		{
			var copy = new State { Values = new Dictionary<string, string>(Values) };
			foreach (var table in Tables)
			{
				copy.Tables[table.Key] = new SortedDictionary<int, string>(table.Value);
			}
			return copy;
		}
	}

	static class Program
	{
		// 查询名、设置名（null = 只读）、校验、初始值（GETBR 存设置的格式）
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

		// CAN 波特率 kbit/s，此外只接受 custom
		static readonly string[] Rates = { "5", "10", "20", "40", "50", "80", "100", "125", "200", "250", "400", "500", "666", "800", "1000" };

		// PDO 表及每行字段数
		static readonly Dictionary<string, int> Fields = new Dictionary<string, int> { { "TPDO", 5 }, { "TPDOPT", 10 }, { "RPDO", 3 }, { "RPDOPT", 10 } };

		static int port = 48899;
		static State current, saved;
		static byte[] block;   // 地址块；其中地址只存在 GETE 里
		static readonly object gate = new object();

		static void Main(string[] args)
		{
			string serial = null;
			for (int i = 0; i < args.Length; i += 2)
			{
				if (i + 1 < args.Length && args[i] == "--port")
				{
					port = int.Parse(args[i + 1]);
				}
				else if (i + 1 < args.Length && args[i] == "--serial")
				{
					serial = args[i + 1];
				}
				else
				{
					Console.WriteLine("usage: DeviceSimulator.exe [--port N] [--serial PATH]");
					return;
				}
			}
			Clear();
			var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
			Console.WriteLine("DeviceSimulator: udp 127.0.0.1:{0}{1}", port, serial == null ? "" : ", serial " + serial);
			if (serial != null)
			{
				new Thread(() => SerialLoop(serial)) { IsBackground = true }.Start();
			}

			while (true)
			{
				var from = new IPEndPoint(IPAddress.Any, 0);
				byte[] request;
				try
				{
					request = udp.Receive(ref from);
				}
				catch (SocketException)
				{
					continue;
				}
				if (from.Address.GetAddressBytes()[0] != 127)
				{
					continue;   // 只回环地址
				}
				string where = "udp " + from;
				byte[] answer;
				if (request.Length > 0 && request[0] == 0xFF)
				{
					lock (gate)
					{
						answer = Frame(request);
					}
					Log(where, Hex(request), answer == null ? "(other MAC, no answer)" : "[" + answer.Length + "] " + Hex(answer));
				}
				else
				{
					string text = Encoding.UTF8.GetString(request);
					string reply = null;
					if (text.StartsWith("AT"))
					{
						reply = Handle(text);
					}
					else if (text == NetConnectForm.KeyWords)
					{
						lock (gate)
						{
							reply = string.Format("127.0.0.1,{0},CAN-GW,{1},{2}", current.Values["MAC"], current.Values["FV"], port);
						}
					}
					Log(where, text, reply ?? "(not the search keyword, no answer)");
					answer = reply == null ? null : Encoding.UTF8.GetBytes(reply);
				}
				if (answer != null)
				{
					udp.Send(answer, answer.Length, from);
				}
			}
		}

		static void Clear()
		{
			current = Factory();
			saved = Factory();
			block = new byte[67];
			Bytes(current.Values["MAC"]).CopyTo(block, 53);
		}

		/// <summary>
		/// 0x04：字节 3 最高位 = 静态，9/13/17 起 IP、网关、掩码（倒序）
		/// </summary>
		static byte[] ReadBlock()
		{
			string[] address = current.Values["GETE"].Split(',');   // 方式,IP,掩码,网关
			byte[] result = (byte[])block.Clone();
			result[3] = address[0] == "STATIC" ? (byte)0x80 : (byte)0;
			IpBytes(address[1]).CopyTo(result, 9);
			IpBytes(address[3]).CopyTo(result, 13);
			IpBytes(address[2]).CopyTo(result, 17);
			return result;
		}

		/// <summary>
		/// 0x05：地址写进当前和保存的 GETE
		/// </summary>
		static void WriteBlock(byte[] written)
		{
			block = written;
			string address = string.Join(",", (block[3] & 0x80) != 0 ? "STATIC" : "DHCP", IpText(block, 9), IpText(block, 17), IpText(block, 13));
			current.Values["GETE"] = address;
			saved.Values["GETE"] = address;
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
			var state = new State();
			foreach (var param in Params)
			{
				state.Values[param[0]] = param[3];
			}
			foreach (var table in Fields.Keys)
			{
				state.Tables[table] = new SortedDictionary<int, string>();
			}
			state.Tables["TPDO"][1] = "1,1,181,0,0";
			state.Tables["TPDOPT"][1] = "1,1,Var1,2,0,0,0001,3,1,0";
			return state;
		}

		static string Handle(string line)
		{
			string command = line.TrimEnd('\r', '\n');
			if (!command.StartsWith("AT+"))
			{
				return Err(1);
			}
			string body = command.Substring(3);
			int equals = body.IndexOf('=');
			lock (gate)
			{
				if (equals >= 0)
				{
					return Set(body.Substring(0, equals), body.Substring(equals + 1));
				}
				if (body.EndsWith("?"))
				{
					return Query(body.Substring(0, body.Length - 1));
				}
				return Action(body);
			}
		}

		static string Query(string name)
		{
			string table = TableOf(name, "GET");
			if (table != null)
			{
				return Reply(name, current.Tables[table].Count.ToString());   // 行数
			}
			if (!current.Values.ContainsKey(name))
			{
				return Err(1);
			}
			return Reply(name, name == "GETBR" ? ShowBaud() : current.Values[name]);
		}

		static string Set(string name, string value)
		{
			int id;
			string table = TableOf(name, "GET");
			if (table != null)   // page,size，页从 1 起
			{
				var pageArgs = value.Split(',');
				int page, size;
				if (pageArgs.Length != 2 || !int.TryParse(pageArgs[0], out page) || !int.TryParse(pageArgs[1], out size) || page < 1 || size < 1)
				{
					return Err(2);
				}
				return Reply(name, string.Join("\r\n", current.Tables[table].Values.Skip((page - 1) * size).Take(size)));
			}
			table = TableOf(name, "ADD");
			if (table != null)   // Id 相同则替换
			{
				var fields = value.Split(',');
				if (fields.Length != Fields[table] || !int.TryParse(fields[0], out id) || id < 1)
				{
					return Err(2);
				}
				current.Tables[table][id] = value;
				return "OK\r\n";
			}
			table = TableOf(name, "DEL");
			if (table != null)
			{
				string row;
				if (!int.TryParse(value, out id) || !current.Tables[table].TryGetValue(id, out row))
				{
					return Err(2);
				}
				current.Tables[table].Remove(id);
				if (!table.EndsWith("PT"))   // 连带删 PT 表中的变量
				{
					string pdoId = row.Split(',')[1];
					var vars = current.Tables[table + "PT"];
					foreach (int key in vars.Where(entry => entry.Value.Split(',')[1] == pdoId).Select(entry => entry.Key).ToList())
					{
						vars.Remove(key);
					}
				}
				return "OK\r\n";
			}
			var param = Params.FirstOrDefault(entry => entry[1] == name);
			if (param == null)
			{
				return Err(1);
			}
			if (!Regex.IsMatch(value, param[2]) || (name == "CANBaud" && !value.StartsWith("custom,") && !Rates.Contains(value.Split(',')[0])))
			{
				return Err(2);
			}
			current.Values[param[0]] = value;
			return "OK\r\n";
		}

		static string Action(string name)
		{
			switch (name)
			{
				case "SAVE":
					saved = current.Clone();
					break;
				case "E":
					current = saved.Clone();   // 重启
					break;
				case "CLEAR":
					Clear();
					break;
				case "ENTM":
				case "Z":
					break;   // 串口的切换在 SerialLine
				default:
					return Err(1);
			}
			return "OK\r\n";
		}

		/// <summary>
		/// GETBR 的显示：500 → 500K；custom → custom(36000/(BRP*(1+BS1+BS2))K)
		/// </summary>
		static string ShowBaud()
		{
			string baud = current.Values["GETBR"];
			int comma = baud.IndexOf(',');
			string rate = baud.Substring(0, comma) + "K";
			if (rate == "customK")
			{
				int[] timing = current.Values["GETCANSET"].Split(',').Select(int.Parse).ToArray();   // BS1,BS2,BRP,SJW
				rate = "custom(" + 36000 / (timing[2] * (1 + timing[0] + timing[1])) + "K)";
			}
			return rate + baud.Substring(comma);
		}

		static string TableOf(string name, string prefix)
		{
			return name.StartsWith(prefix) && Fields.ContainsKey(name.Substring(prefix.Length)) ? name.Substring(prefix.Length) : null;
		}

		static string Reply(string name, string value)
		{
			return "+" + name + ":" + value + "\r\nOK\r\n";
		}

		static string Err(int code)
		{
			return "+ERR:" + code + "\r\n";
		}

		/// <summary>
		/// FF,len,cmd,MAC,用户,密码,[数据],LRC；别的 MAC 回 null
		/// </summary>
		static byte[] Frame(byte[] frame)
		{
			byte cmd = frame.Length > 2 ? frame[2] : (byte)0;
			int sum = frame.Skip(1).Sum(value => (int)value);
			if (frame.Length < 22 || frame[1] != frame.Length - 3 || (sum & 0xFF) != 0)
			{
				return new byte[] { 0xFF, 1, cmd, 0x45 };
			}
			if (Hex(frame).Substring(6, 12) != current.Values["MAC"])
			{
				return null;
			}
			if (Encoding.ASCII.GetString(frame, 9, 12) != "admin\0admin\0")
			{
				return new byte[] { 0xFF, 1, cmd, 0x50 };
			}
			if (cmd == 0x04 && frame.Length == 22)
			{
				var reply = new byte[130];
				ReadBlock().CopyTo(reply, 0);
				return reply;
			}
			if (cmd == 0x05 && frame.Length == 22 + 67)
			{
				WriteBlock(frame.Skip(21).Take(67).ToArray());   // 只保存，不向该 IP 发送
				return new byte[] { 0xFF, 1, 5, 0x4B };
			}
			return new byte[] { 0xFF, 1, cmd, 0x45 };
		}

		/// <summary>
		/// 串口：关闭后每秒重开
		/// </summary>
		static void SerialLoop(string path)
		{
			bool config = false;
			string lastError = null;
			while (true)
			{
				try
				{
					using (var stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
					{
						lastError = null;
						var buffer = new byte[1024];
						var pending = new List<byte>();
						for (int count = stream.Read(buffer, 0, buffer.Length); count > 0; count = stream.Read(buffer, 0, buffer.Length))
						{
							pending.AddRange(buffer.Take(count));
							for (int end = IndexOfCrLf(pending); end >= 0; end = IndexOfCrLf(pending))
							{
								string line = Encoding.UTF8.GetString(pending.ToArray(), 0, end);
								pending.RemoveRange(0, end + 2);
								SerialLine(stream, line, ref config);
							}
						}
					}
				}
				catch (Exception ex)
				{
					if (ex.Message != lastError)
					{
						lastError = ex.Message;
						Console.WriteLine("serial {0}: {1}", path, lastError);
					}
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// 串口一行：数据模式只认 AT+ENTM
		/// </summary>
		static void SerialLine(FileStream stream, string line, ref bool config)
		{
			string answer;
			if (!config)
			{
				answer = line == "AT+ENTM" ? "OK\r\n" : null;
				config = answer != null;
			}
			else if (line == "AT+Z")
			{
				answer = "OK\r\n";
				config = false;
			}
			else
			{
				answer = Handle(line);
			}
			Log("serial", line, answer ?? "(data mode, no answer)");
			if (answer != null)
			{
				var data = Encoding.UTF8.GetBytes(answer);
				stream.Write(data, 0, data.Length);
				stream.Flush();
			}
		}

		static int IndexOfCrLf(List<byte> bytes)
		{
			for (int i = 0; i + 1 < bytes.Count; i++)
			{
				if (bytes[i] == '\r' && bytes[i + 1] == '\n')
				{
					return i;
				}
			}
			return -1;
		}

		static void Log(string where, string request, string answer)
		{
			Console.WriteLine("{0} {1} -> {2}", where, Short(request), Short(answer));
		}

		static string Short(string text)
		{
			text = text.Replace("\r", "\\r").Replace("\n", "\\n");
			return text.Length > 80 ? text.Substring(0, 77) + "..." : text;
		}

		static string Hex(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", "");
		}

		static byte[] Bytes(string hex)
		{
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
		}
	}
}
