using System;
using System.Drawing;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Util;
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Events;
using static ContentCore.Util.publicFun;
using ContentCore.Communication;
using Localization;
namespace DRARAVAN
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 设置参数
        /// </summary>
        private async void SetParam()
        {
            SetErrParamNum = 0;

            if (queryFlag || setFlag || isSearch)
            {
                return;
            }
            setFlag = true;
            try
            {
                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    if (!CheckDevNotNull()) return;

                    this.udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                    #region 网络配置
                    string strSetValue = "0";
                    if (this.rbCANopenSlave.Checked)
                    {
                        strSetValue = "Slave";
                    }
                    else
                    {
                        strSetValue = "Master";
                    }

                    if (ConnectConfig.Instance.Type == ConnectType.Net)
                    {
                        byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANType, strSetValue), TimeSpan.FromSeconds(6), 3);

                        var netData = oc.ParseSetRcvData(recv);
                        if (netData.orderStatus == orderStatus.Success)
                        {
                            var query = lisqueryParams.Find(tx => tx.cmd == Cmd.CANType);
                            if (query != null)
                            {
                                query.param = strSetValue;
                            }
                        }
                        else if (netData.orderStatus == orderStatus.TimeOutFailure)
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                    #endregion

                    #region CAN设置
                    QueryParam queryParam;
                    if (rdbtnCAN.Checked)
                    {
                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaud);
                        string valueSet;
                        if (this.rbCANBaud.Checked)
                        {
                            valueSet = this.cmbCANBaud.Text.Replace("K", "");
                        }
                        else
                        {
                            valueSet = "custom";
                        }
                        strSetValue = string.Format("{0},{1},{2}", valueSet, "1", "NDTF");
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANBaud, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaud);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }
                        }

                        if (this.rbCANBaudcustomize.Checked)
                        {
                            queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaudUserDefinedTIMR);
                            if (string.IsNullOrEmpty(this.txtBS1.Text)
                                || string.IsNullOrEmpty(this.txtBS2.Text)
                                || string.IsNullOrEmpty(this.txtBRP.Text)
                                || string.IsNullOrEmpty(this.txtSJW.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                return;
                            }
                            strSetValue = string.Format("{0},{1},{2},{3}", this.txtBS1.Text, this.txtBS2.Text, this.txtBRP.Text, this.txtSJW.Text);
                            if (queryParam == null || queryParam.param != strSetValue)
                            {
                                if (ConnectConfig.Instance.Type == ConnectType.Net)
                                {
                                    byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANBaudUserDefinedTIMR, strSetValue), TimeSpan.FromSeconds(6), 3);

                                    var netData = oc.ParseSetRcvData(recv);
                                    if (netData.orderStatus == orderStatus.Success)
                                    {
                                        var query = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaudUserDefinedTIMR);
                                        if (query != null)
                                        {
                                            query.param = strSetValue;
                                        }

                                    }
                                    else if (netData.orderStatus == orderStatus.TimeOutFailure)
                                    {
                                        TimeoutHint();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region  串口设置
                    queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.Baud);
                    strSetValue = string.Format("{0},{1},{2},{3}", this.cmbBaudRate.Text, this.cmbData.Text, this.cmbStop.Text, this.cmbCheck.Text);

                    if (queryParam == null || queryParam.param.Trim() != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.Baud, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.Baud);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }

                        }
                    }
                    #endregion 

                    #region  网络配置

                    queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.WANNEG);

                    if (string.IsNullOrEmpty(this.txtStaticIP.Text)
                        || string.IsNullOrEmpty(this.txtSubnetMask.Text)
                        || string.IsNullOrEmpty(this.txtGateWayAddr.Text)

                        )
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_WANN") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        return;
                    }

                    if (cmbIPAddrType.SelectedIndex == 0)
                    {
                        strSetValue = string.Format("{0},{1},{2},{3}", "DHCP", this.txtStaticIP.Text, this.txtSubnetMask.Text, this.txtGateWayAddr.Text);
                    }
                    else
                    {
                        strSetValue = string.Format("{0},{1},{2},{3}", "STATIC", this.txtStaticIP.Text, this.txtSubnetMask.Text, this.txtGateWayAddr.Text);
                    }


                    if (queryParam == null || queryParam.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.WANNEG, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.WANNEG);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }

                        }
                    }


                    queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.DNS);
                    strSetValue = this.txtDNS.Text;


                    if (queryParam == null || queryParam.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.DNS, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.DNS);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }

                        }
                    }


                    queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.WKMOD);
                    strSetValue = string.Format("{0},{1},{2}", "TCPC", this.txtServerIp.Text, this.txtRemotPort.Text);

                    if (queryParam == null || queryParam.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.WKMOD, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.WKMOD);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }

                        }
                    }

                    queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKALPT);
                    strSetValue = string.Format("{0},{1}", this.txtRemotPort.Text, this.txtSockALocalPort.Text);

                    if (queryParam == null || queryParam.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.SOCKALPT, strSetValue), TimeSpan.FromSeconds(6), 3);

                            var netData = oc.ParseSetRcvData(recv);
                            if (netData.orderStatus == orderStatus.Success)
                            {
                                var query = lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKALPT);
                                if (query != null)
                                {
                                    query.param = strSetValue;
                                }
                            }
                            else if (netData.orderStatus == orderStatus.TimeOutFailure)
                            {
                                TimeoutHint();
                                return;
                            }

                        }
                    }

                    //主从
                    if (cmbMDBSMOD.SelectedIndex == 0)
                    {
                        strSetValue = "RTUM";
                    }
                    else
                    {
                        strSetValue = "TCPM";
                    }

                    byte[] recv1 = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.MDBSMOD, strSetValue), TimeSpan.FromSeconds(6), 3);

                    var netData1 = oc.ParseSetRcvData(recv1);
                    if (netData1.orderStatus == orderStatus.Success)
                    {
                        var query = lisqueryParams.Find(tx => tx.cmd == Cmd.MDBSMOD);
                        if (query != null)
                        {
                            query.param = strSetValue;
                        }
                    }
                    else if (netData1.orderStatus == orderStatus.TimeOutFailure)
                    {
                        TimeoutHint();
                        return;
                    }
                    //nodeid
                    strSetValue = this.txtNODEID.Text;

                    byte[] recv2 = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.NODEID, strSetValue), TimeSpan.FromSeconds(6), 3);

                    var netData2 = oc.ParseSetRcvData(recv2);
                    if (netData2.orderStatus == orderStatus.Success)
                    {
                        var query = lisqueryParams.Find(tx => tx.cmd == Cmd.NODEID);
                        if (query != null)
                        {
                            query.param = strSetValue;
                        }
                    }
                    else if (netData2.orderStatus == orderStatus.TimeOutFailure)
                    {
                        TimeoutHint();
                        return;
                    }

                    await TPDOTableToDevice();
                    await TPDOPTTableToDevice();

                    await RPDOTableToDevice();
                    await RPDOPTTableToDevice();

                    byte[] recv3 = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSetBtn(Cmd.SAVE), TimeSpan.FromSeconds(6), 3);
                    var netData3 = oc.ParseSetRcvData(recv3);

                    setFlag = false;
                    CurrentDev = null;

                    #endregion
                }
                else
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Serial)
                    {
                        this.SetErrParamNum = 0;
                        if (lisqueryParams.Count == 0)
                        {
                            MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "PX511");
                            return;
                        }
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }

                        #region 网络配置
                        QueryParam queryParam;

                        string strSetValue = "0";
                        if (this.rbCANopenSlave.Checked)
                        {
                            strSetValue = "Slave";
                        }
                        else
                        {
                            strSetValue = "Master";
                        }

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANType);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.CANType, strSetValue);
                            }
                        }
                        #endregion
                        #region CAN设置
                        if (rdbtnCAN.Checked)
                        {
                            queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaud);
                            string valueSet;
                            if (this.rbCANBaud.Checked)
                            {
                                valueSet = this.cmbCANBaud.Text.Replace("K", "");
                            }
                            else
                            {
                                valueSet = "custom";
                            }
                            strSetValue = string.Format("{0},{1},{2}", valueSet, "1", "NDTF");
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.CANBaud, strSetValue);
                            }

                            if (this.rbCANBaudcustomize.Checked)
                            {
                                queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaudUserDefinedTIMR);
                                if (string.IsNullOrEmpty(this.txtBS1.Text)
                                    || string.IsNullOrEmpty(this.txtBS2.Text)
                                    || string.IsNullOrEmpty(this.txtBRP.Text)
                                    || string.IsNullOrEmpty(this.txtSJW.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                    return;
                                }
                                strSetValue = string.Format("{0},{1},{2},{3}", this.txtBS1.Text, this.txtBS2.Text, this.txtBRP.Text, this.txtSJW.Text);
                                if (queryParam == null || queryParam.param != strSetValue)
                                {
                                    if (ConnectConfig.Instance.Type == ConnectType.Serial)
                                    {
                                        this.oc.AddSave(Cmd.CANBaudUserDefinedTIMR, strSetValue);
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 串口设置
                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.Baud);
                        strSetValue = string.Format("{0},{1},{2},{3}", this.cmbBaudRate.Text, this.cmbData.Text, this.cmbStop.Text, this.cmbCheck.Text);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.Baud, strSetValue);
                            }
                        }
                        #endregion

                        #region  网络配置
                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.WANNEG);
                        if (cmbIPAddrType.SelectedIndex == 0)
                        {
                            strSetValue = string.Format("{0},{1},{2},{3}", "DHCP", this.txtStaticIP.Text, this.txtSubnetMask.Text, this.txtGateWayAddr.Text);
                        }
                        else
                        {
                            strSetValue = string.Format("{0},{1},{2},{3}", "STATIC", this.txtStaticIP.Text, this.txtSubnetMask.Text, this.txtGateWayAddr.Text);
                        }

                        if (ConnectConfig.Instance.Type == ConnectType.Serial)
                        {
                            this.oc.AddSave(Cmd.WANNEG, strSetValue);
                        }

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.DNS);
                        strSetValue = this.txtDNS.Text;

                        if (ConnectConfig.Instance.Type == ConnectType.Serial)
                        {
                            this.oc.AddSave(Cmd.DNS, strSetValue);
                        }

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.WKMOD);
                        strSetValue = string.Format("{0},{1},{2}", "TCPC", this.txtServerIp.Text, this.txtRemotPort.Text);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.WKMOD, strSetValue);
                            }
                        }

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKALPT);
                        strSetValue = string.Format("{0},{1}", this.txtRemotPort.Text, this.txtSockALocalPort.Text);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.SOCKALPT, strSetValue);
                            }
                        }

                        //主从
                        if (cmbMDBSMOD.SelectedIndex == 0)
                        {
                            strSetValue = "RTUM";
                        }
                        else
                        {
                            strSetValue = "TCPM";
                        }

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.MDBSMOD);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.MDBSMOD, strSetValue);
                            }
                        }




                        strSetValue = this.txtNODEID.Text;

                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.NODEID);
                        if (queryParam == null || queryParam.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.Serial)
                            {
                                this.oc.AddSave(Cmd.NODEID, strSetValue);
                            }
                        }




                        await TPDOTableToDevice();
                        await TPDOPTTableToDevice();

                        await RPDOTableToDevice();
                        await RPDOPTTableToDevice();

                        this.oc.AddSaveS(Cmd.SAVE);

                        if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.Serial)
                        {
                            this.tmrSendTimer_Tick(null, null);
                        }
                        else if (OrderCmd.lisSendOrders.Count == 0 && ConnectConfig.Instance.Type == ConnectType.Serial)
                        {
                            FrmMain.setFlag = false;

                        }

                        #endregion
                    }


                }




            }
            catch
            {
                setFlag = false;
            }

        }

        private void tsbtnExitConfigState_Click(object sender, EventArgs e)
        {

            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            CommandSender.Instance.ExitConfig();
        }

        private void tsbtnFwUP_Click(object sender, EventArgs e)
        {
            if (this.toolBtnSerialPortStatus.Text == LanguageManager.Instance.getLocaltionStr("SerialPortClose"))
            {
                CommandSender.Instance.Close();
                if (!CommandSender.Instance.IsOpen)
                {
                    this.toolBtnSerialPortStatus.Text = LanguageManager.Instance.getLocaltionStr("SerialPortOpen");
                    this.toolBtnSerialPortStatus.Image = Properties.Resources.终端状态_正常;

                    ConnectConfig.Instance.Type = ConnectType.Unknown;
                    this.tsbtnEnterConfigState.Enabled = false;
                    this.tsbtnExitConfigState.Enabled = false;
                    this.tsbtnReadParam.Enabled = false;
                    this.tsSetParam.Enabled = false;
                }
            }

            logger.Trace(LanguageManager.Instance.getLocaltionStr("BeforeFwUpInfo"), TraceType.Warning);
            string filepath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "HPMicro_Manufacturing_Tool\\hpm_manufacturing_gui.exe");
            if (!System.IO.File.Exists(filepath))
            {
                System.Windows.Forms.MessageBox.Show(LanguageManager.Instance.getLocaltionStr("LackofFwUpInfo"));
                return;
            }
            System.Diagnostics.Process.Start(filepath);
        }

        /// <summary>
        /// 导出日志
        /// </summary>
        private void tsbtnLogExport_Click(object sender, EventArgs e)
        {
            

        }
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            if (this.Width <= 740)
            {
                this.Width = 740;
            }
            if (this.Height <= 660)
            {
                this.Height = 660;
            }

        }
    }
}
