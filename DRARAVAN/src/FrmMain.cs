/*
 * Drives the main window of a configuration tool for a device with CANopen, serial and Ethernet
 * settings. It picks a connection, either a serial port through the shared CommandSender or a UDP
 * device found by broadcast search. It reads the device's parameters into the form's controls and
 * records each reply in publicFun.lisqueryParams, and it sends restart or factory-reset actions.
 * Over the network, NetQuery awaits each request and reply in turn; over serial, commands wait in
 * OrderCmd.lisSendOrders, tmrSendTimer_Tick sends the head and SerialReceived pops it when the
 * reply arrives. The queryFlag, setFlag and isSearch flags keep a read, a set action and a search
 * from overlapping, and ConnectConfig.Instance.Type records the active transport.
 */
namespace DRARAVAN
{
    using ContentCore;
    using ContentCore.Models;
    using ContentCore.Util;
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ContentCore.Abstracts;
    using ContentCore.Communication;
    using ContentCore.Events;
    using Localization;
    using Prism.Events;
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using System.Threading;

    /// <summary>
    /// 窗体主页
    /// </summary>
    public partial class FrmMain : Form
	{
		#region 查询按钮和设置按钮
		//查询
		private async void NetQuery()
		{
			// Without a selected device there is no address to connect to, so CheckDevNotNull logs
			// a warning and the read ends before any request is sent.
			if (this.CheckDevNotNull() == false)
			{
				return;
			}
			// The connector is set up from CurrentDev's local and device addresses before the
			// first request. Each step below sends one query with a 6 second timeout and a last
			// argument of 3, then parses the reply for that command. On OK it fills the controls
			// and appends a QueryParam. A TimeOut status calls TimeoutHint and any other status
			// clears queryFlag; either way the whole read stops, so later parameters stay unread.
			try
			{
				//发起查询前初始化连接
				udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
				//读取设备型号
				byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PT), TimeSpan.FromSeconds(6), 3);
				NetRcv rcvld = oc.ParseQueryRcvData(buffer, Cmd.PT);
				// Product type is stored under PT itself; only the commands that also appear in
				// QuerySetCmds are stored under a different set command.
				QueryParam qp = new QueryParam { cmd = Cmd.PT };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtProductVer.Text = rcvld.paramData;
					// The type box always gets the fixed text CANopen; only the version text comes
					// from the reply.
					txtProductType.Text = "CANopen";
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//固件版本
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.FV), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.FV);
				qp = new QueryParam { cmd = Cmd.FV };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtFwVer.Text = rcvld.paramData;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//MAC地址
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MAC), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.MAC);
				qp = new QueryParam { cmd = Cmd.MAC };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtMacAddr.Text = rcvld.paramData;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//序列号
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SN), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.SN);
				qp = new QueryParam { cmd = Cmd.SN };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtSN.Text = rcvld.paramData;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}

				//CANopen模式
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETCANM), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETCANM);
				// The mode reply is stored under the set command CANType, matching the pairing
				// listed in QuerySetCmds.
				qp = new QueryParam { cmd = Cmd.CANType };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// Any reply containing Master selects master; every other text, including an
					// empty one, selects slave.
					if (rcvld.paramData.Contains("Master"))
					{ rbCANopenMaster.Checked = true; }
					else
					{ rbCANopenSlave.Checked = true; }
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//CANbaud
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETBR), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETBR);
				qp = new QueryParam { cmd = Cmd.CANBaud };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// Only the first comma field is used. A field containing custom takes the text
					// between its first pair of parentheses, so custom(500) puts 500 in the custom
					// box. Otherwise FindString searches the preset list by prefix, and a miss
					// returns -1, which clears the selection.
					string[] str_arr = rcvld.paramData.Split(',');
					if (str_arr[0].Contains("custom"))
					{
						rbCANBaudcustomize.Checked = true;
						Match m = Regex.Match(str_arr[0], @"\((.*?)\)");
						if (m.Success)
						{
							txtCANBaudcustomize.Text = m.Groups[1].Value;
						}
					}
					else
					{
						rbCANBaud.Checked = true;
						cmbCANBaud.SelectedIndex = cmbCANBaud.FindString(str_arr[0]);
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//CAN波特率配置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETCANSET), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETCANSET);
				qp = new QueryParam { cmd = Cmd.CANBaudUserDefinedTIMR };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// The four comma fields come in fixed order: BS1, BS2, BRP, SJW. A reply with
					// fewer fields throws, and the outer catch logs the error and ends the read.
					string[] str_arr = rcvld.paramData.Split(',');
					txtBS1.Text = str_arr[0];
					txtBS2.Text = str_arr[1];
					txtBRP.Text = str_arr[2];
					txtSJW.Text = str_arr[3];
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//串口设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETI), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETI);
				qp = new QueryParam { cmd = Cmd.Baud };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// The fields are baud, data bits, stop bits and parity, each matched to its
					// combo by prefix. The parity field is trimmed of surrounding whitespace
					// before matching.
					string[] str_arr = rcvld.paramData.Split(',');
					cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(str_arr[0]);
					cmbData.SelectedIndex = cmbData.FindString(str_arr[1]);
					cmbStop.SelectedIndex = cmbStop.FindString(str_arr[2]);
					cmbCheck.SelectedIndex = cmbCheck.FindString(str_arr[3].Trim());
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//以太网设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETE), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETE);
				qp = new QueryParam { cmd = Cmd.WANNEG };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					string[] str_arr = rcvld.paramData.Split(',');
					// Exactly DHCP selects index 0, and any other mode text selects index 1. DevIp
					// takes the static IP as read from the device.
					if (str_arr[0] == "DHCP")
					{
						cmbIPAddrType.SelectedIndex = 0;
					}
					else
					{ cmbIPAddrType.SelectedIndex = 1; }
					txtStaticIP.Text = str_arr[1];
					txtSubnetMask.Text = str_arr[2];
					txtGateWayAddr.Text = str_arr[3];
					DevIp = txtStaticIP.Text;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//DNS设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DNS), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.DNS);
				qp = new QueryParam { cmd = Cmd.DNS };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtDNS.Text = rcvld.paramData;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//Sock协议设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETG), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETG);
				qp = new QueryParam { cmd = Cmd.WKMOD };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					string[] str_arr = rcvld.paramData.Split(',');
					// The mode decides which box gets the port field. TCPS and UDPS fill the local
					// port; TCPC, UDPC and MULT fill the remote port. An unknown mode fills
					// neither box, but the reply is still recorded.
					switch (str_arr[0])
					{
						case "TCPC":
							{
								txtServerIp.Text = str_arr[1];
								txtRemotPort.Text = str_arr[2];
								break;
							}
						case "TCPS":
							{
								txtServerIp.Text = str_arr[1];
								txtSockALocalPort.Text = str_arr[2];
								break;
							}
						case "UDPC":
							{
								txtServerIp.Text = str_arr[1];
								txtRemotPort.Text = str_arr[2];
								break;
							}
						case "UDPS":
							{
								txtServerIp.Text = str_arr[1];
								txtSockALocalPort.Text = str_arr[2];
								break;
							}
						case "MULT":
							{
								txtServerIp.Text = str_arr[1];
								txtRemotPort.Text = str_arr[2];
								break;
							}
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//桥接通道设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.BS), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.BS);
				qp = new QueryParam { cmd = Cmd.SOCKALPT };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// This runs after the socket reply, so its remote and local ports overwrite
					// whichever port box that step filled.
					string[] str_arr = rcvld.paramData.Split(',');
					txtRemotPort.Text = str_arr[0];
					txtSockALocalPort.Text = str_arr[1];
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}

				//透传串口modbusRTU协议设置
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MDEV), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.MDEV);
				qp = new QueryParam { cmd = Cmd.MDBSMOD };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// Only RTUM and TCPM change the selection; any other text leaves the previous
					// choice shown.
					if (rcvld.paramData == "RTUM")
					{
						cmbMDBSMOD.SelectedIndex = 0;
					}
					else if (rcvld.paramData == "TCPM")
					{
						cmbMDBSMOD.SelectedIndex = 1;
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//本机站号
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.NODE), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.NODE);
				qp = new QueryParam { cmd = Cmd.NODEID };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtNODEID.Text = rcvld.paramData;
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}

				// All four PDO tables are emptied before any list is read. A read that stops
				// partway therefore shows no old rows for the lists it did not reach.
				TPDOTable.Rows.Clear();
				TPDOPTTable.Rows.Clear();
				RPDOTable.Rows.Clear();
				RPDOPTTable.Rows.Clear();
				//TPDO
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETTPDO), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETTPDO);
				qp = new QueryParam { cmd = Cmd.GETTPDO };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// The first GETTPDO reply is a row count, and rows are then fetched in pages
					// of 10. Pages round up: 25 rows gives 25/10 = 2 with remainder 5, so 3 pages
					// numbered 1 to 3. A count of 0 sends no page requests. A non-numeric count
					// throws and ends the read in the catch.
					TPDOCount = int.Parse(rcvld.paramData);
					if (TPDOCount > 0)
					{
						int page = TPDOCount / 10;
						page = TPDOCount % 10 == 0 ? page : page + 1;
						TPDOTable.Rows.Clear();
						for (int i = 1; i < (page + 1); i++)
						{
							// Page requests are built with NetSet, with "page,size" as the
							// parameter, but their replies are parsed as queries.
							byte[] buffer1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GETTPDO, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
							NetRcv rcvld1 = oc.ParseQueryRcvData(buffer1, Cmd.GETTPDO);
							QueryParam qp1 = new QueryParam { cmd = Cmd.GETTPDO };
							if (rcvld1.orderStatus == orderStatus.OK)
							{
								// Each page reply holds one row per CRLF-separated line. Lines
								// with no comma, such as a trailing empty line, are skipped.
								string[] data = rcvld1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
								if (data.Count() > 0)
								{
									for (int j = 0; j < data.Count(); j++)
									{
										if (data[j].Contains(",") == true)
										{
											string[] data_str = data[j].Split(',');
											DataRow dataRow = TPDOTable.NewRow();
											dataRow["Id"] = data_str[0];
											dataRow["PDOId"] = data_str[1];
											dataRow["COBID"] = data_str[2];
											dataRow["SynchronousCycle"] = data_str[3];
											// The fifth field is an index into the SynchronousMode
											// combo column's items. The row stores that item's
											// text, which is what the combo cell displays.
											int selectIndex = int.Parse(data_str[4]);
											string selectStr = ((DataGridViewComboBoxColumn)TPDODataGridView.Columns["SynchronousMode"]).Items[selectIndex].ToString();
											dataRow["SynchronousMode"] = selectStr;
											TPDOTable.Rows.Add(dataRow);
										}
									}
									// AcceptChanges marks the loaded rows Unchanged, so only edits
									// made after the read show as changed rows.
									TPDOTable.AcceptChanges();
									if (TPDOTable.Rows.Count > 0)
									{
										// This runs after each page. It moves the current cell to
										// the first row and calls the selection handler directly,
										// so its work runs for that row even if setting
										// CurrentCell raised no event.
										TPDODataGridView.CurrentCell = TPDODataGridView.Rows[0].Cells[1];
										TPDODataGridView_SelectionChanged(TPDODataGridView, EventArgs.Empty);
									}
								}
								// Each page's raw text is recorded as its own GETTPDO entry,
								// separate from the count entry added after the loop.
								qp1.param = rcvld1.paramData;
								publicFun.lisqueryParams.Add(qp1);
							}
							else
							{
								if (rcvld1.orderStatus == orderStatus.TimeOut)
								{
									TimeoutHint();
									return;
								}
								queryFlag = false;
								return;
							}
						}
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//TPDO透传参数
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETTPDOPT), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETTPDOPT);
				qp = new QueryParam { cmd = Cmd.GETTPDOPT };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					TPDOPTCount = int.Parse(rcvld.paramData);
					if (TPDOPTCount > 0)
					{
						int page = TPDOPTCount / 10;
						page = TPDOPTCount % 10 == 0 ? page : page + 1;
						TPDOPTTable.Rows.Clear();
						for (int i = 1; i < (page + 1); i++)
						{
							byte[] buffer1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GETTPDOPT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
							NetRcv rcvld1 = oc.ParseQueryRcvData(buffer1, Cmd.GETTPDOPT);
							QueryParam qp1 = new QueryParam { cmd = Cmd.GETTPDOPT };
							if (rcvld1.orderStatus == orderStatus.OK)
							{
								string[] data = rcvld1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
								if (data.Count() > 0)
								{
									for (int j = 0; j < data.Count(); j++)
									{
										if (data[j].Contains(",") == true)
										{
											string[] data_str = data[j].Split(',');
											DataRow dataRow = TPDOPTTable.NewRow();
											dataRow["Id"] = data_str[0];
											dataRow["PDOPTId"] = data_str[1];
											dataRow["VarName"] = data_str[2];
											DataGridViewComboBoxColumn cboUnit = (DataGridViewComboBoxColumn)TPDOPTDataGridView.Columns["Unit"];
											DataGridViewComboBoxColumn RegisterType = (DataGridViewComboBoxColumn)TPDOPTDataGridView.Columns["RegisterType"];
											// Field 3 is a unit code. Code 0 uses the first unit
											// item, takes the bit offset from field 5 and leaves
											// byte order empty. Codes 1, 2, 4 and 8 map to items 1
											// to 4, clear the bit offset and read a byte order
											// index from field 9. Any other code leaves Unit unset
											// but still reads the byte order.
											if (data_str[3] == "0")
											{
												dataRow["Unit"] = cboUnit.Items[0].ToString();
												dataRow["BitOffset"] = data_str[5];
												dataRow["ByteOrder"] = DBNull.Value;
											}
											else
											{
												if (data_str[3] == "1")
												{
													dataRow["Unit"] = cboUnit.Items[1].ToString();

												}
												else if (data_str[3] == "2")
												{
													dataRow["Unit"] = cboUnit.Items[2].ToString();

												}
												else if (data_str[3] == "4")
												{
													dataRow["Unit"] = cboUnit.Items[3].ToString();

												}
												else if (data_str[3] == "8")
												{
													dataRow["Unit"] = cboUnit.Items[4].ToString();
												}
												dataRow["BitOffset"] = DBNull.Value;
												int selectIndex = int.Parse(data_str[9]);
												string str = ((DataGridViewComboBoxColumn)TPDOPTDataGridView.Columns["ByteOrder"]).Items[selectIndex].ToString();
												dataRow["ByteOrder"] = str;
											}
											dataRow["ByteOffset"] = data_str[4];
											dataRow["RegisterAddr"] = data_str[6];
											// Field 7 is one-based: 1 selects the first register
											// type item, and 0 or less leaves RegisterType unset.
											int index = int.Parse(data_str[7]);
											if (index > 0)
											{
												dataRow["RegisterType"] = RegisterType.Items[index - 1].ToString();
											}
											dataRow["SlaveId"] = data_str[8];
											TPDOPTTable.Rows.Add(dataRow);
										}
									}
									TPDOPTTable.AcceptChanges();
								}
								qp1.param = rcvld1.paramData;
								publicFun.lisqueryParams.Add(qp1);
							}
							else
							{
								if (rcvld1.orderStatus == orderStatus.TimeOut)
								{
									TimeoutHint();
									return;
								}
								queryFlag = false;
								return;
							}
						}
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//RPDO
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETRPDO), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETRPDO);
				qp = new QueryParam { cmd = Cmd.GETRPDO };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					// This uses the same count-then-pages scheme as TPDO, but each row carries
					// only Id, PDOId and COBID.
					RPDOCount = int.Parse(rcvld.paramData);
					if (RPDOCount > 0)
					{
						int page = RPDOCount / 10;
						page = RPDOCount % 10 == 0 ? page : page + 1;
						RPDOTable.Rows.Clear();
						for (int i = 1; i < (page + 1); i++)
						{
							byte[] buffer1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GETRPDO, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
							NetRcv rcvld1 = oc.ParseQueryRcvData(buffer1, Cmd.GETRPDO);
							QueryParam qp1 = new QueryParam { cmd = Cmd.GETRPDO };
							if (rcvld1.orderStatus == orderStatus.OK)
							{
								string[] data = rcvld1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
								if (data.Count() > 0)
								{
									for (int j = 0; j < data.Count(); j++)
									{
										if (data[j].Contains(",") == true)
										{
											string[] data_str = data[j].Split(',');
											DataRow dataRow = RPDOTable.NewRow();
											dataRow["Id"] = data_str[0];
											dataRow["PDOId"] = data_str[1];
											dataRow["COBID"] = data_str[2];
											RPDOTable.Rows.Add(dataRow);
										}
									}
									RPDOTable.AcceptChanges();
									if (RPDOTable.Rows.Count > 0)
									{
										RPDODataGridView.CurrentCell = RPDODataGridView.Rows[0].Cells[1];
										RPDODataGridView_SelectionChanged(RPDODataGridView, EventArgs.Empty);
									}
								}
								qp1.param = rcvld1.paramData;
								publicFun.lisqueryParams.Add(qp1);
							}
							else
							{
								if (rcvld1.orderStatus == orderStatus.TimeOut)
								{
									TimeoutHint();
									return;
								}
								queryFlag = false;
								return;
							}
						}
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}
				//RPDO透传参数
				buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GETRPDOPT), TimeSpan.FromSeconds(6), 3);
				rcvld = oc.ParseQueryRcvData(buffer, Cmd.GETRPDOPT);
				qp = new QueryParam { cmd = Cmd.GETRPDOPT };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					RPDOPTCount = int.Parse(rcvld.paramData);
					if (RPDOPTCount > 0)
					{
						int page = RPDOPTCount / 10;
						page = RPDOPTCount % 10 == 0 ? page : page + 1;
						RPDOPTTable.Rows.Clear();
						for (int i = 1; i < (page + 1); i++)
						{
							byte[] buffer1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GETRPDOPT, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
							NetRcv rcvld1 = oc.ParseQueryRcvData(buffer1, Cmd.GETRPDOPT);
							QueryParam qp1 = new QueryParam { cmd = Cmd.GETRPDOPT };
							if (rcvld1.orderStatus == orderStatus.OK)
							{
								string[] data = rcvld1.paramData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
								if (data.Count() > 0)
								{
									for (int j = 0; j < data.Count(); j++)
									{
										if (data[j].Contains(",") == true)
										{
											string[] data_str = data[j].Split(',');
											DataRow dataRow = RPDOPTTable.NewRow();
											dataRow["Id"] = data_str[0];
											dataRow["PDOPTId"] = data_str[1];
											dataRow["VarName"] = data_str[2];
											DataGridViewComboBoxColumn cboUnit = (DataGridViewComboBoxColumn)RPDOPTDataGridView.Columns["Unit"];
											// Unit codes map as for the TPDO parameters, but here
											// byte order is read from field 9 for every row,
											// including code 0.
											if (data_str[3] == "0")
											{
												dataRow["Unit"] = cboUnit.Items[0].ToString();
												dataRow["BitOffset"] = data_str[5];
											}
											else
											{
												if (data_str[3] == "1")
												{
													dataRow["Unit"] = cboUnit.Items[1].ToString();

												}
												else if (data_str[3] == "2")
												{
													dataRow["Unit"] = cboUnit.Items[2].ToString();

												}
												else if (data_str[3] == "4")
												{
													dataRow["Unit"] = cboUnit.Items[3].ToString();

												}
												else if (data_str[3] == "8")
												{
													dataRow["Unit"] = cboUnit.Items[4].ToString();
												}
												dataRow["BitOffset"] = DBNull.Value;
											}
											dataRow["ByteOffset"] = data_str[4];
											dataRow["RegisterAddr"] = data_str[6];
											int number = int.Parse(data_str[7]);
											string str1;
											DataGridViewComboBoxColumn cboRegisterType = (DataGridViewComboBoxColumn)RPDOPTDataGridView.Columns["RegisterType"];
											// Register type code 1 selects the first item, and
											// every other value selects the second.
											if (number == 1)
											{
												str1 = cboRegisterType.Items[0].ToString();
											}
											else
											{ str1 = cboRegisterType.Items[1].ToString(); }
											dataRow["RegisterType"] = str1;
											dataRow["SlaveId"] = data_str[8];
											number = int.Parse(data_str[9]);
											str1 = ((DataGridViewComboBoxColumn)RPDOPTDataGridView.Columns["ByteOrder"]).Items[number].ToString();
											dataRow["ByteOrder"] = str1;
											RPDOPTTable.Rows.Add(dataRow);
										}
									}
									RPDOPTTable.AcceptChanges();
								}
								qp1.param = rcvld1.paramData;
								publicFun.lisqueryParams.Add(qp1);
							}
							else
							{
								if (rcvld1.orderStatus == orderStatus.TimeOut)
								{
									TimeoutHint();
									return;
								}
								queryFlag = false;
								return;
							}
						}
					}
					qp.param = rcvld.paramData;
					publicFun.lisqueryParams.Add(qp);
				}
				else
				{
					if (rcvld.orderStatus == orderStatus.TimeOut)
					{
						TimeoutHint();
						return;
					}
					queryFlag = false;
					return;
				}

				// Reached only when all lists have been read; clearing queryFlag lets a new read,
				// set or search start.
				queryFlag = false;
			}
			catch (Exception ex)
			{
				// Any exception in the steps above, such as a short field list or a failed number
				// parse, is logged and releases queryFlag. Values already filled stay on the form.
				queryFlag = false;
				logger.Error(ex);
			}
		}
		#endregion

		#region 设置按钮
		//设置参数菜单按钮
		private void tsSetParam_Click(object sender, EventArgs e)
		{
			SetParam();
		}
        #endregion

		#region 构造、加载与关闭
		private readonly IEventAggregator eventAggregator;
		private readonly ISimpleLogger logger;
		private readonly IBroadcastManager broadcastManager;
		private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
		/// <summary>
		/// Builds command frames for both transports and parses their replies. OrderCmd also holds
		/// the static queue lisSendOrders used by the serial path.
		/// </summary>
		private readonly OrderCmd oc = new OrderCmd();
		/// <summary>
		/// Set only by the module address dialog; CloseNet uses it to close a connection made
		/// there.
		/// </summary>
		private NetConnectForm netConnectForm;

		/// <summary>
		/// 当前选中的网络设备
		/// </summary>
		public DiscoveredDevice CurrentDev;
		/// <summary>
		/// Updated from the static IP that a parameter read returns.
		/// </summary>
		public string DevIp;
		/// <summary>
		/// True while a broadcast search runs. While set, it blocks reads, actions and device
		/// selection.
		/// </summary>
		private bool isSearch;
		/// <summary>
		/// Counts set replies that did not report success during one serial batch. SendAction
		/// resets it and ShowSetResult reports it.
		/// </summary>
		private int SetErrParamNum;
		/// <summary>
		/// These are the port name and rate used when the serial port is opened. Only the serial
		/// settings dialog changes them.
		/// </summary>
		private string serialPortName = "COM1";
		private int serialBaudRate = 115200;
		/// <summary>
		/// Kept in step with dtDevice: each found device is appended to both, so a grid row index
		/// is also the index into this list.
		/// </summary>
		private readonly List<DiscoveredDevice> lisDevices = new List<DiscoveredDevice>();
		private readonly DataTable dtDevice = new DataTable();

		/// <summary>
		/// 读取参数时依次查询的指令(与NetQuery相同)
		/// </summary>
		private static readonly Cmd[] ReadCmds = { Cmd.PT, Cmd.FV, Cmd.MAC, Cmd.SN, Cmd.GETCANM, Cmd.GETBR, Cmd.GETCANSET, Cmd.GETI, Cmd.GETE, Cmd.DNS, Cmd.GETG, Cmd.BS, Cmd.MDEV, Cmd.NODE, Cmd.GETTPDO, Cmd.GETTPDOPT, Cmd.GETRPDO, Cmd.GETRPDOPT };

		/// <summary>
		/// 查询指令对应的设置指令，读取到的参数以设置指令保存在lisqueryParams中
		/// </summary>
		private static readonly Dictionary<Cmd, Cmd> QuerySetCmds = new Dictionary<Cmd, Cmd>
		{
			{ Cmd.GETCANM, Cmd.CANType }, { Cmd.GETBR, Cmd.CANBaud }, { Cmd.GETCANSET, Cmd.CANBaudUserDefinedTIMR }, { Cmd.GETI, Cmd.Baud },
			{ Cmd.GETE, Cmd.WANNEG }, { Cmd.GETG, Cmd.WKMOD }, { Cmd.BS, Cmd.SOCKALPT }, { Cmd.MDEV, Cmd.MDBSMOD }, { Cmd.NODE, Cmd.NODEID }
		};

		/// <summary>
		/// Takes its services by injection and hooks the serial reply event before any port can be
		/// opened. The device grid's four columns are defined in the same order as the values the
		/// search callback adds.
		/// </summary>
		public FrmMain(IEventAggregator eventAggregator, ISimpleLogger logger, IBroadcastManager broadcastManager, IUdpSocketDeviceManager udpSocketDeviceManager)
		{
			InitializeComponent();
			this.eventAggregator = eventAggregator;
			this.logger = logger;
			this.broadcastManager = broadcastManager;
			this.udpSocketDeviceManager = udpSocketDeviceManager;
			CommandSender.Instance.Logger = logger;
			CommandSender.Instance.Received += SerialReceived;
			dtDevice.Columns.Add("deviceIP");
			dtDevice.Columns.Add("DeviceName");
			dtDevice.Columns.Add("MacAddr");
			dtDevice.Columns.Add("Version");
			dgv_devices.VirtualMode = false;
			dgv_devices.DataSource = dtDevice;
			InitPDOTables();
		}

		private void FrmMain_Load(object sender, EventArgs e)
		{
			// Both subscriptions use ThreadOption.UIThread, so traces raised from network or
			// serial threads are written to the log box on the UI thread.
			eventAggregator.GetEvent<TraceEvent>().Subscribe(ShowTrace, ThreadOption.UIThread);
			eventAggregator.GetEvent<ClearTraceEvent>().Subscribe(rtb_Log.Clear, ThreadOption.UIThread);
			// Read and set stay disabled until a serial port is opened or a device is chosen.
			SetConfigButtons(false);
			logger.Trace(this.Text + " " + Application.ProductVersion);
		}

		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes both transports on exit, whichever one is active.
			CommandSender.Instance.Close();
			CloseNet();
		}

		/// <summary>
		/// 日志显示：时间、收发标记，错误红色、警告橙色、发送蓝色、接收绿色
		/// </summary>
		private void ShowTrace(TraceEventArgs e)
		{
			// Trace types not listed below keep black text and no prefix.
			string head = "";
			Color color = Color.Black;
			switch (e.Type)
			{
				case TraceType.Error:
					color = Color.Red;
					break;
				case TraceType.Warning:
					color = Color.DarkOrange;
					break;
				case TraceType.TX:
					head = "TX: ";
					color = Color.Blue;
					break;
				case TraceType.RX:
					head = "RX: ";
					color = Color.Green;
					break;
			}
			// The caret goes to the end and the selection colour is set before AppendText, so the
			// new text gets that colour without recolouring earlier lines. Trailing CR and LF are
			// trimmed so each entry ends with exactly one newline, and the time is shown to the
			// millisecond.
			rtb_Log.SelectionStart = rtb_Log.TextLength;
			rtb_Log.SelectionColor = color;
			rtb_Log.AppendText(string.Format("[{0:HH:mm:ss.fff}] {1}{2}\n", DateTime.Now, head, e.Message.TrimEnd('\r', '\n')));
			if (chbScrollNewMsg.Checked)
			{
				rtb_Log.ScrollToCaret();
			}
		}

		/// <summary>
		/// 读取、设置按钮仅在连接后可用；进入/退出配置仅用于串口
		/// </summary>
		private void SetConfigButtons(bool connected)
		{
			tsbtnReadParam.Enabled = connected;
			tsSetParam.Enabled = connected;
			// Enter and exit config apply only to a serial connection, so they also need the port
			// to be open.
			tsbtnEnterConfigState.Enabled = connected && CommandSender.Instance.IsOpen;
			tsbtnExitConfigState.Enabled = connected && CommandSender.Instance.IsOpen;
		}
		#endregion

		#region 连接方式
		private void toolStripbtn_Connect_ButtonClick(object sender, EventArgs e)
		{
			toolStripbtn_Connect.ShowDropDown();
		}

		//串口连接
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			// Switching to serial mode drops any network connection first. The buttons become
			// active only if the port is already open.
			CloseNet();
			toolBtnSerialPortStatus.Visible = true;
			toolBtnNetStastus.Visible = false;
			SetConfigButtons(CommandSender.Instance.IsOpen);
		}

		//网络连接
		private void 网络连接ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Switching to network mode closes an open serial port through the same toggle
			// handler, which also clears the serial queue and flags.
			if (CommandSender.Instance.IsOpen)
			{
				toolBtnSerialPortStatus_ButtonClick(sender, e);
			}
			toolBtnSerialPortStatus.Visible = false;
			toolBtnNetStastus.Visible = true;
		}

		/// <summary>
		/// 离开网络模式：关闭网络连接
		/// </summary>
		private void CloseNet()
		{
			// A connection made through NetConnectForm is closed by that form; otherwise the UDP
			// connector is closed directly.
			if (netConnectForm != null && ConnectConfig.Instance.Type == ConnectType.Net)
			{
				netConnectForm.CloseNet();
			}
			else
			{
				udpSocketDeviceManager.CloseConnector();
			}
			CurrentDev = null;
			// The type is reset only if it was Net, so calling this in serial mode leaves the
			// serial state alone.
			if (ConnectConfig.Instance.Type == ConnectType.Net)
			{
				ConnectConfig.Instance.Type = ConnectType.Unknown;
				SetConfigButtons(false);
			}
		}

		//串口设置
		private void memuSerialPortSet_Click(object sender, EventArgs e)
		{
			// Builds a small modal dialog in code. The port box is editable, so a name not
			// returned by GetPortNames can be typed; the baud list allows only the listed rates.
			using (Form dialog = new Form())
			{
				Label lblPortName = new Label();
				ComboBox cmbPortName = new ComboBox();
				Label lblPortBaud = new Label();
				ComboBox cmbPortBaud = new ComboBox();
				Button btnOK = new Button();

				lblPortName.Text = LanguageManager.Instance.getLocaltionStr("SerialPort");
				lblPortName.Location = new Point(10, 15);
				lblPortName.AutoSize = true;

				cmbPortName.Name = "cmbPortName";
				cmbPortName.Location = new Point(90, 12);
				cmbPortName.Width = 150;
				cmbPortName.Text = serialPortName;
				cmbPortName.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

				lblPortBaud.Text = LanguageManager.Instance.getLocaltionStr("Rate");
				lblPortBaud.Location = new Point(10, 45);
				lblPortBaud.AutoSize = true;

				cmbPortBaud.Name = "cmbPortBaud";
				cmbPortBaud.Location = new Point(90, 42);
				cmbPortBaud.Width = 150;
				cmbPortBaud.DropDownStyle = ComboBoxStyle.DropDownList;
				cmbPortBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "230400" });
				cmbPortBaud.SelectedItem = serialBaudRate.ToString();

				btnOK.Name = "btnOK";
				btnOK.Text = "OK";
				btnOK.DialogResult = DialogResult.OK;
				btnOK.Location = new Point(165, 76);

				dialog.Name = "FrmSerialPortSet";
				dialog.Text = memuSerialPortSet.Text;
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.ClientSize = new Size(260, 110);
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.MaximizeBox = false;
				dialog.MinimizeBox = false;
				dialog.Controls.Add(lblPortName);
				dialog.Controls.Add(cmbPortName);
				dialog.Controls.Add(lblPortBaud);
				dialog.Controls.Add(cmbPortBaud);
				dialog.Controls.Add(btnOK);
				dialog.AcceptButton = btnOK;
				// New values are kept only on OK with a non-blank port name. They take effect the
				// next time the port is opened; an already open port is not reopened.
				if (dialog.ShowDialog(this) == DialogResult.OK && cmbPortName.Text.Trim() != "")
				{
					serialPortName = cmbPortName.Text.Trim();
					serialBaudRate = int.Parse(cmbPortBaud.Text);
				}
			}
		}

		//打开/关闭串口
		private void toolBtnSerialPortStatus_ButtonClick(object sender, EventArgs e)
		{
			// Closing also empties the serial queue, stops the reply timer and clears both flags,
			// so no half-finished read or set waits for a reply that cannot come.
			if (CommandSender.Instance.IsOpen)
			{
				CommandSender.Instance.Close();
				OrderCmd.lisSendOrders.Clear();
				tmrSendTimer.Stop();
				queryFlag = false;
				setFlag = false;
				toolBtnSerialPortStatus.Text = LanguageManager.Instance.getLocaltionStr("SerialPortOpen");
				ConnectConfig.Instance.Type = ConnectType.Unknown;
				SetConfigButtons(false);
				logger.Trace(LanguageManager.Instance.getLocaltionStr("CloseSeriport") + " " + serialPortName);
				return;
			}
			try
			{
				// Any network connection is closed first so that only one transport is active.
				CloseNet();
				CommandSender.Instance.Open(serialPortName, serialBaudRate);
				toolBtnSerialPortStatus.Text = LanguageManager.Instance.getLocaltionStr("SerialPortClose");
				ConnectConfig.Instance.Type = ConnectType.Serial;
				SetConfigButtons(true);
				logger.Trace(LanguageManager.Instance.getLocaltionStr("OpenedSerial") + " " + serialPortName);
			}
			catch (Exception ex)
			{
				// Close after a failed Open releases whatever the attempt left behind, and the
				// config buttons are not enabled.
				CommandSender.Instance.Close();
				logger.Error(ex, LanguageManager.Instance.getLocaltionStr("SerialNotOpen") + " " + serialPortName);
			}
		}

		//进入配置状态
		private void tsbtnEnterConfigState_Click(object sender, EventArgs e)
		{
			CommandSender.Instance.EnterConfig();
		}
		#endregion

		#region 搜索与选择设备
		private async void toolBtnNetStastus_ButtonClick(object sender, EventArgs e)
		{
			// Searching is refused while a read or set runs, and a second click during a search is
			// ignored.
			if (isSearch || queryFlag || setFlag)
			{
				return;
			}
			isSearch = true;
			// Both device lists are cleared together so their indexes stay aligned.
			lisDevices.Clear();
			dtDevice.Rows.Clear();
			try
			{
				// The search is cancelled after 3 seconds. Each device reported before then is
				// added through the callback, which returns a completed task.
				CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(3));
				await broadcastManager.StartSearch(cts.Token, dev =>
				{
					lisDevices.Add(dev);
					dtDevice.Rows.Add(dev.IP, dev.DevName, dev.MAC, dev.Ver);
					return System.Threading.Tasks.Task.CompletedTask;
				}, string.Format("{0}:{1}", NetConnectForm.KeyWords, NetConnectForm.BroadcastPort), IPAndPortHelper.GetFirstAvailablePort(5000));
			}
			catch (Exception ex)
			{
				logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SearchDevErr"), ex.Message), TraceType.Error);
			}
			// This runs after success and after a logged failure, so the search lock is released
			// on both paths.
			isSearch = false;
		}

		private void dgv_devices_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks (row index -1), rows past the device list and clicks during a search
			// are ignored.
			if (e.RowIndex < 0 || e.RowIndex >= lisDevices.Count || isSearch)
			{
				return;
			}
			DiscoveredDevice dev = lisDevices[e.RowIndex];
			if (dgv_devices.Columns[e.ColumnIndex] == colNetCard)
			{
				OpenShell("http://" + dev.IP);
				return;
			}
			// Selecting a device closes an open serial port first, then marks the connection type
			// Net.
			if (CommandSender.Instance.IsOpen)
			{
				toolBtnSerialPortStatus_ButtonClick(sender, e);
			}
			CurrentDev = dev;
			ConnectConfig.Instance.Type = ConnectType.Net;
			SetConfigButtons(true);
			logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet") + " " + dev.IP + " " + dev.MAC);
		}

		//模块地址设置
		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			netConnectForm = new NetConnectForm(logger, broadcastManager, udpSocketDeviceManager);
			// Only an OK result with a device chosen in the dialog switches to the network
			// connection. The device is taken from the dialog's static currentDev.
			if (netConnectForm.ShowDialog(this) == DialogResult.OK && NetConnectForm.currentDev != null)
			{
				if (CommandSender.Instance.IsOpen)
				{
					toolBtnSerialPortStatus_ButtonClick(sender, e);
				}
				netConnectForm.ConnectNet();
				CurrentDev = NetConnectForm.currentDev;
				SetConfigButtons(true);
			}
		}

		/// <summary>
		/// 检查是否已选择设备
		/// </summary>
		private bool CheckDevNotNull()
		{
			if (CurrentDev == null)
			{
				logger.Trace(LanguageManager.Instance.getLocaltionStr("Select_Dev_INFO"), TraceType.Warning);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 设备无回复：提示并释放查询/设置标志
		/// </summary>
		private void TimeoutHint()
		{
			// Shared by the serial timer, serial send errors and network timeouts. It stops the
			// timer, empties the queue and releases both flags so the next command can start.
			tmrSendTimer.Stop();
			OrderCmd.lisSendOrders.Clear();
			queryFlag = false;
			setFlag = false;
			logger.Trace(LanguageManager.Instance.getLocaltionStr("Timeout_INFO"), TraceType.Error);
		}
		#endregion

		#region 读取参数、重启、恢复出厂
		private void tsbtnReadParam_Click(object sender, EventArgs e)
		{
			// Only one operation runs at a time: a read is ignored while another read, a set
			// action or a search runs.
			if (queryFlag || setFlag || isSearch)
			{
				return;
			}
			if (ConnectConfig.Instance.Type == ConnectType.Serial)
			{
				queryFlag = true;
				// Earlier results are discarded so lisqueryParams holds only this read.
				publicFun.lisqueryParams.Clear();
				OrderCmd.lisSendOrders.Clear();
				// A serial read queues each command in ReadCmds order through AddQuery. It then
				// calls the tick handler with a null sender to send the first one, and replies
				// drive the rest through SerialReceived.
				foreach (Cmd cmd in ReadCmds)
				{
					oc.AddQuery(cmd);
				}
				tmrSendTimer_Tick(null, null);
			}
			else if (CheckDevNotNull())
			{
				queryFlag = true;
				publicFun.lisqueryParams.Clear();
				// NetQuery is async void, so this returns at its first await, and NetQuery clears
				// the flag itself when it ends.
				NetQuery();
			}
		}

		private void btnRestart_Click(object sender, EventArgs e)
		{
			SendAction(Cmd.E, "ConfirmReStart");
		}

		private void btnRestore_Click(object sender, EventArgs e)
		{
			SendAction(Cmd.CLEAR, "RestoreFactoryHint");
		}

		/// <summary>
		/// 确认后发送执行指令(重启、恢复出厂)
		/// </summary>
		private async void SendAction(Cmd cmd, string confirmKey)
		{
			// Because of short-circuit evaluation, the confirmation box appears only when nothing
			// else is running. Declining returns without sending.
			if (queryFlag || setFlag || isSearch || MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr(confirmKey), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			SetErrParamNum = 0;
			// On serial the action is queued with AddSaveS and reported through SerialReceived. On
			// network the NetSetBtn frame is sent and reported here, with any non-success status
			// shown as one error.
			if (ConnectConfig.Instance.Type == ConnectType.Serial)
			{
				setFlag = true;
				OrderCmd.lisSendOrders.Clear();
				oc.AddSaveS(cmd);
				tmrSendTimer_Tick(null, null);
			}
			else if (CheckDevNotNull())
			{
				udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
				NetRcv rcv = oc.ParseSetRcvData(await udpSocketDeviceManager.SendWaitRecv(oc.NetSetBtn(cmd), TimeSpan.FromSeconds(6), 3));
				if (rcv.orderStatus == orderStatus.TimeOutFailure)
				{
					TimeoutHint();
					return;
				}
				ShowSetResult(rcv.orderStatus == orderStatus.Success ? 0 : 1);
			}
		}

		/// <summary>
		/// 日志提示设置结果
		/// </summary>
		private void ShowSetResult(int errNum)
		{
			// errNum 0 logs success. Any other value is logged as an error with the count
			// appended, for example SetFail 2.
			if (errNum == 0)
			{
				logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"));
			}
			else
			{
				logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail") + " " + errNum, TraceType.Error);
			}
		}
		#endregion

		#region 串口指令队列
		/// <summary>
		/// 发送队列中的下一条指令；由定时器触发(sender不为null)时表示当前指令超时
		/// </summary>
		private void tmrSendTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first on every call. A non-null sender means the timer fired
			// because no reply came in time, so the queue is abandoned through TimeoutHint; code
			// calls this with null to send the next order.
			tmrSendTimer.Stop();
			if (sender != null)
			{
				TimeoutHint();
				return;
			}
			if (OrderCmd.lisSendOrders.Count == 0)
			{
				return;
			}
			try
			{
				// The head order is sent but stays in the queue. SerialReceived removes it when
				// the reply arrives, and the restarted timer bounds the wait.
				CommandSender.Instance.Send(OrderCmd.lisSendOrders[0].data);
				tmrSendTimer.Start();
			}
			catch (Exception ex)
			{
				// A failed send is logged and treated as a timeout so that the flags are released.
				logger.Error(ex);
				TimeoutHint();
			}
		}

		/// <summary>
		/// 串口收到一条完整回复：处理队列中等待回复的指令
		/// </summary>
		private void SerialReceived(string text)
		{
			// Every reply is logged, even one that arrives when no order is waiting.
			logger.Trace(text, TraceType.RX);
			// A stopped timer means no order is waiting, either because it timed out or because
			// none was sent, so the text is not matched to the queue.
			if (!tmrSendTimer.Enabled || OrderCmd.lisSendOrders.Count == 0)
			{
				return;
			}
			tmrSendTimer.Stop();
			SendOrder order = OrderCmd.lisSendOrders[0];
			OrderCmd.lisSendOrders.RemoveAt(0);
			// The reply text is turned back into UTF-8 bytes so the same parsers as the network
			// path can be used.
			byte[] buffer = Encoding.UTF8.GetBytes(text);
			if (order.type == orderType.QueryOrder)
			{
				NetRcv rcv = oc.ParseQueryRcvData(buffer, order.cmd);
				// A failed query abandons the rest of the read; the fields filled so far stay.
				if (rcv.orderStatus != orderStatus.OK)
				{
					OrderCmd.lisSendOrders.Clear();
					queryFlag = false;
					return;
				}
				ShowQueryParam(order, rcv.paramData);
			}
			else if (oc.ParseSetRcvData(buffer).orderStatus != orderStatus.Success)
			{
				// A failed set does not stop the batch. It is counted and the next order is still
				// sent.
				SetErrParamNum++;
			}
			// ShowQueryParam may have just inserted page orders at the front, so the queue is
			// checked after it runs.
			if (OrderCmd.lisSendOrders.Count > 0)
			{
				tmrSendTimer_Tick(null, null);
				return;
			}
			// With the queue empty, a set batch reports its error count. For example, one failure
			// among three orders logs SetFail 1.
			if (setFlag)
			{
				setFlag = false;
				ShowSetResult(SetErrParamNum);
			}
			queryFlag = false;
		}

		/// <summary>
		/// 串口查询回复填入界面(与NetQuery相同的控件)和lisqueryParams
		/// </summary>
		private void ShowQueryParam(SendOrder order, string data)
		{
			// Multi-field replies are split on commas; single-value replies use data as a whole.
			string[] fields = data.Split(',');
			switch (order.cmd)
			{
				case Cmd.PT:
					txtProductVer.Text = data;
					txtProductType.Text = "CANopen";
					break;
				case Cmd.FV:
					txtFwVer.Text = data;
					break;
				case Cmd.MAC:
					txtMacAddr.Text = data;
					break;
				case Cmd.SN:
					txtSN.Text = data;
					break;
				case Cmd.GETCANM:
					if (data.Contains("Master"))
					{
						rbCANopenMaster.Checked = true;
					}
					else
					{
						rbCANopenSlave.Checked = true;
					}
					break;
				case Cmd.GETBR:
					// The match is taken before the custom check but used only in that branch.
					// With no parentheses, Groups[1].Value is an empty string, which clears the
					// custom box.
					Match match = Regex.Match(fields[0], @"\((.*?)\)");
					if (fields[0].Contains("custom"))
					{
						rbCANBaudcustomize.Checked = true;
						txtCANBaudcustomize.Text = match.Groups[1].Value;
					}
					else
					{
						rbCANBaud.Checked = true;
						cmbCANBaud.SelectedIndex = cmbCANBaud.FindString(fields[0]);
					}
					break;
				case Cmd.GETCANSET:
					txtBS1.Text = fields[0];
					txtBS2.Text = fields[1];
					txtBRP.Text = fields[2];
					txtSJW.Text = fields[3];
					break;
				case Cmd.GETI:
					cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(fields[0]);
					cmbData.SelectedIndex = cmbData.FindString(fields[1]);
					cmbStop.SelectedIndex = cmbStop.FindString(fields[2]);
					cmbCheck.SelectedIndex = cmbCheck.FindString(fields[3].Trim());
					break;
				case Cmd.GETE:
					cmbIPAddrType.SelectedIndex = fields[0] == "DHCP" ? 0 : 1;
					txtStaticIP.Text = fields[1];
					txtSubnetMask.Text = fields[2];
					txtGateWayAddr.Text = fields[3];
					DevIp = txtStaticIP.Text;
					break;
				case Cmd.DNS:
					txtDNS.Text = data;
					break;
				case Cmd.GETG:
					// Unlike NetQuery, this puts the port into the remote port box for any mode
					// other than TCPS or UDPS.
					txtServerIp.Text = fields[1];
					if (fields[0] == "TCPS" || fields[0] == "UDPS")
					{
						txtSockALocalPort.Text = fields[2];
					}
					else
					{
						txtRemotPort.Text = fields[2];
					}
					break;
				case Cmd.BS:
					txtRemotPort.Text = fields[0];
					txtSockALocalPort.Text = fields[1];
					break;
				case Cmd.MDEV:
					if (data == "TCPM")
					{
						cmbMDBSMOD.SelectedIndex = 1;
					}
					else if (data == "RTUM")
					{
						cmbMDBSMOD.SelectedIndex = 0;
					}
					break;
				case Cmd.NODE:
					txtNODEID.Text = data;
					break;
				default:
					// List commands fall through to here. An order without a param is the count
					// reply, which clears the matching PDO table and queues pages. A page order
					// carries the "page,10" param set below, and its rows go to AddPDORows.
					if (order.param == null)
					{
						//列表数量：按每页10条加入分页查询
						int count = int.Parse(data);
						PDOTableOf(order.cmd).Rows.Clear();
						// Pages are inserted at the queue head in reverse so they run next and in
						// ascending order. A count of 25 gives (25+9)/10 = 3, and inserting 3, 2,
						// 1 at index 0 leaves 1, 2, 3 ahead of the remaining list commands. A
						// count of 0 adds no pages.
						for (int page = (count + 9) / 10; page > 0; page--)
						{
							OrderCmd.lisSendOrders.Insert(0, new SendOrder { cmd = order.cmd, type = orderType.QueryOrder, param = page + ",10", data = oc.NetSet(order.cmd, page + ",10") });
						}
					}
					else
					{
						AddPDORows(order.cmd, data);
					}
					break;
			}
			// Every reply, count and page alike, is recorded. Commands listed in QuerySetCmds are
			// stored under their set command, and all others under the query command.
			publicFun.lisqueryParams.Add(new QueryParam { cmd = QuerySetCmds.TryGetValue(order.cmd, out Cmd setCmd) ? setCmd : order.cmd, param = data });
		}
		#endregion
    }
}
