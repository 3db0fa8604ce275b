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

    /// <summary>
    /// 窗体主页
    /// </summary>
    public partial class FrmMain : Form
	{
		#region 查询按钮和设置按钮
		//查询
		private async void NetQuery()
		{
			if (this.CheckDevNotNull() == false)
			{
				return;
			}
			try
			{
				//发起查询前初始化连接
				udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
				//读取设备型号
				byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PT), TimeSpan.FromSeconds(6), 3);
				NetRcv rcvld = oc.ParseQueryRcvData(buffer, Cmd.PT);
				QueryParam qp = new QueryParam { cmd = Cmd.PT };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					txtProductVer.Text = rcvld.paramData;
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
				qp = new QueryParam { cmd = Cmd.GETCANM };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					if (rcvld.paramData.Contains("Master"))
					{ rbCANopenMaster.Enabled = true; }
					else
					{ rbCANopenSlave.Enabled = true; }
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
				qp = new QueryParam { cmd = Cmd.GETBR };
				if (rcvld.orderStatus == orderStatus.OK)
				{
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
				qp = new QueryParam { cmd = Cmd.GETCANSET };
				if (rcvld.orderStatus == orderStatus.OK)
				{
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
				qp = new QueryParam { cmd = Cmd.GETI };
				if (rcvld.orderStatus == orderStatus.OK)
				{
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
				qp = new QueryParam { cmd = Cmd.GETE };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					string[] str_arr = rcvld.paramData.Split(',');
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
				qp = new QueryParam { cmd = Cmd.GETG };
				if (rcvld.orderStatus == orderStatus.OK)
				{
					string[] str_arr = rcvld.paramData.Split(',');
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
				qp = new QueryParam { cmd = Cmd.BS };
				if (rcvld.orderStatus == orderStatus.OK)
				{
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
				qp = new QueryParam { cmd = Cmd.MDEV };
				if (rcvld.orderStatus == orderStatus.OK)
				{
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
				qp = new QueryParam { cmd = Cmd.NODE };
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
					TPDOCount = int.Parse(rcvld.paramData);
					if (TPDOCount > 0)
					{
						int page = TPDOCount / 10;
						page = TPDOCount % 10 == 0 ? page : page + 1;
						TPDOTable.Rows.Clear();
						for (int i = 1; i < (page + 1); i++)
						{
							byte[] buffer1 = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.GETTPDO, string.Format("{0},{1}", i, 10)), TimeSpan.FromSeconds(6), 3);
							NetRcv rcvld1 = oc.ParseQueryRcvData(buffer1, Cmd.GETTPDO);
							QueryParam qp1 = new QueryParam { cmd = Cmd.GETTPDO };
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
											DataRow dataRow = TPDOTable.NewRow();
											dataRow["Id"] = data_str[0];
											dataRow["PDOId"] = data_str[1];
											dataRow["COBID"] = data_str[2];
											dataRow["SynchronousCycle"] = data_str[3];
											int selectIndex = int.Parse(data_str[4]);
											string selectStr = ((DataGridViewComboBoxColumn)TPDODataGridView.Columns["SynchronousMode"]).Items[selectIndex].ToString();
											dataRow["SynchronousMode"] = selectStr;
											TPDOTable.Rows.Add(dataRow);
										}
									}
									TPDOTable.AcceptChanges();
									if (TPDOTable.Rows.Count > 0)
									{
										TPDODataGridView.CurrentCell = TPDODataGridView.Rows[0].Cells[1];
										TPDODataGridView_SelectionChanged(TPDODataGridView, EventArgs.Empty);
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

				queryFlag = false;
			}
			catch
			{
				queryFlag = false;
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
    }
}
