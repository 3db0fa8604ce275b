/*
 * Sends the settings on the configuration form to the device, either one command at a time over
 * UDP with each reply awaited, or by queuing them for the serial send timer, and finishes both
 * paths with a save command. The busy flags queryFlag, setFlag and isSearch stop a set from
 * overlapping a query or a search. The cached list lisqueryParams holds the values last read from
 * or written to the device, and most settings are sent only when the form value differs from that
 * cache. The rest of the file handles the form's other events: leaving config mode, launching a
 * firmware tool, exporting and clearing the log, switching the UI language, sending raw text or
 * hex by hand, checking input ranges, and enforcing a minimum window size.
 */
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
using Autofac;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
namespace DRARAVAN
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 设置参数
        /// </summary>
        private async void SetParam()
        {
            // The counter is reset at every call, including one that is rejected as busy just
            // below; it is passed to ShowSetResult at the end of the network path, plus one when
            // the save command fails.
            SetErrParamNum = 0;

            // Rejects the call while any query, set or search is running, and leaves setFlag
            // untouched so the running operation still owns it.
            if (queryFlag || setFlag || isSearch)
            {
                return;
            }
            // Set before the try block so that the finally clause can clear it on every exit path,
            // including the many early returns below.
            setFlag = true;
            try
            {
                // On the network path each setting is sent over UDP and its reply awaited before
                // the next one goes out; the else branch acts only for Serial, so an Unknown
                // connection type does nothing.
                if (ConnectConfig.Instance.Type == ConnectType.Net)
                {
                    // With no device selected the method returns here, and finally clears setFlag
                    // unless the send timer is running.
                    if (!CheckDevNotNull()) return;

                    // Binds the UDP connector to the selected device's local IP, LocalPort and
                    // remote IP and port; every SendWaitRecv below depends on this binding.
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
                        // Every network send in this method waits up to six seconds with a count
                        // argument of 3; the CAN role is sent even when it matches the cached
                        // value.
                        byte[] recv = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSet(Cmd.CANType, strSetValue), TimeSpan.FromSeconds(6), 3);

                        var netData = oc.ParseSetRcvData(recv);
                        // This reply pattern repeats for every setting. On Success the cached
                        // entry takes the new value so later comparisons see what the device now
                        // holds. On TimeOutFailure a hint is shown and the whole run stops with no
                        // save. Any other status falls through without updating the cache.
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
                    // Reused before each group to hold the cached entry for the command about to
                    // be compared.
                    QueryParam queryParam;
                    // The CAN baud group is sent only when the CAN option is selected.
                    if (rdbtnCAN.Checked)
                    {
                        queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaud);
                        string valueSet;
                        if (this.rbCANBaud.Checked)
                        {
                            // A preset such as "500K" becomes "500", which is then formatted into
                            // "500,1,NDTF"; a custom rate sends the word "custom" in its place.
                            valueSet = this.cmbCANBaud.Text.Replace("K", "");
                        }
                        else
                        {
                            valueSet = "custom";
                        }
                        strSetValue = string.Format("{0},{1},{2}", valueSet, "1", "NDTF");
                        if (ConnectConfig.Instance.Type == ConnectType.Net)
                        {
                            // The CAN baud string is sent without being compared to the cached
                            // entry looked up above.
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
                            // All four custom timing fields must be filled in. Otherwise a warning
                            // is logged and the run stops, and any settings already accepted stay
                            // applied with no save.
                            if (string.IsNullOrEmpty(this.txtBS1.Text)
                                || string.IsNullOrEmpty(this.txtBS2.Text)
                                || string.IsNullOrEmpty(this.txtBRP.Text)
                                || string.IsNullOrEmpty(this.txtSJW.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                return;
                            }
                            // Joined in the order BS1, BS2, BRP, SJW; for example 6, 2, 4 and 1
                            // give "6,2,4,1".
                            strSetValue = string.Format("{0},{1},{2},{3}", this.txtBS1.Text, this.txtBS2.Text, this.txtBRP.Text, this.txtSJW.Text);
                            // Sent only when no cached entry exists or its value differs, so a
                            // re-apply with unchanged timing costs no round trip.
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
                    // The four combo texts are joined with commas in the order baud, data bits,
                    // stop bits, parity.
                    strSetValue = string.Format("{0},{1},{2},{3}", this.cmbBaudRate.Text, this.cmbData.Text, this.cmbStop.Text, this.cmbCheck.Text);

                    // The cached value is trimmed before the comparison here, unlike the other
                    // comparisons on this path.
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

                    // All three address fields must be non-empty even when DHCP is chosen, because
                    // their text is sent in both modes.
                    if (string.IsNullOrEmpty(this.txtStaticIP.Text)
                        || string.IsNullOrEmpty(this.txtSubnetMask.Text)
                        || string.IsNullOrEmpty(this.txtGateWayAddr.Text)

                        )
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_WANN") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        return;
                    }

                    // Index 0 sends the mode "DHCP" and any other index sends "STATIC"; the IP,
                    // mask and gateway follow either way.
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
                    // The DNS box text is sent as typed, with no formatting.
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
                    // The server address and txtRemotPort are sent behind a fixed "TCPC" mode
                    // word.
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
                    // txtRemotPort appears in this value and in the WKMOD value above, so a change
                    // to it triggers both commands.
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
                        // Index 0 of the Modbus mode combo sends "RTUM" and every other index
                        // sends "TCPM".
                        strSetValue = "RTUM";
                    }
                    else
                    {
                        strSetValue = "TCPM";
                    }

                    // The Modbus mode and the node ID below are sent on every run, without a cache
                    // comparison.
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

                    // The four PDO table writes are awaited one after another, before the save
                    // command.
                    await TPDOTableToDevice();
                    await TPDOPTTableToDevice();

                    await RPDOTableToDevice();
                    await RPDOPTTableToDevice();

                    // The save is sent last so it covers every setting above. If the save reply is
                    // not Success, one is added to the error count; for example, no earlier errors
                    // and a failed save show a count of 1.
                    byte[] recv3 = await this.udpSocketDeviceManager.SendWaitRecv(oc.NetSetBtn(Cmd.SAVE), TimeSpan.FromSeconds(6), 3);
                    var netData3 = oc.ParseSetRcvData(recv3);
                    ShowSetResult(netData3.orderStatus == orderStatus.Success ? SetErrParamNum : SetErrParamNum + 1);

                    // Only a full network run reaches this point. It clears CurrentDev, so the
                    // next operation must select a device again before CheckDevNotNull passes.
                    setFlag = false;
                    CurrentDev = null;

                    #endregion
                }
                else
                {
                    if (ConnectConfig.Instance.Type == ConnectType.Serial)
                    {
                        this.SetErrParamNum = 0;
                        // The serial path compares against cached values, so it refuses to run
                        // until parameters have been read at least once.
                        if (lisqueryParams.Count == 0)
                        {
                            MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "PX511");
                            return;
                        }
                        // Drops any orders left over from an earlier run, so the queue holds only
                        // this run's commands.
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
                        // The CAN role is queued only when it differs from the cached value;
                        // oc.AddSave only queues a command and sends nothing immediately.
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
                                // The CAN baud string is queued whether or not it matches the
                                // cache, as on the network path.
                                this.oc.AddSave(Cmd.CANBaud, strSetValue);
                            }

                            if (this.rbCANBaudcustomize.Checked)
                            {
                                queryParam = lisqueryParams.Find(tx => tx.cmd == Cmd.CANBaudUserDefinedTIMR);
                                // Empty custom timing fields abort before anything has been sent,
                                // but orders already queued in this run stay in the queue.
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
                        // Unlike the network path, the cached serial value is compared here
                        // without trimming.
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
                        // On this path the address fields are not checked for being empty before
                        // they are formatted.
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
                            // The WAN setting and the DNS value below are queued on every run,
                            // without a cache comparison.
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
                        // Unlike the network path, the Modbus mode and the node ID are queued only
                        // when they differ from the cache.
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

                        // The save is queued after every other setting and the PDO steps, so it
                        // runs last when the timer drains the queue.
                        this.oc.AddSaveS(Cmd.SAVE);

                        // With orders pending, the timer's tick handler is called directly to
                        // start sending, and setFlag stays set while the timer runs. With nothing
                        // pending, the flag is cleared here.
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
            catch (Exception ex)
            {
                // Any exception, including one from an awaited send, is logged and clears the busy
                // flag; because the method is async void, nothing rethrows it to a caller.
                setFlag = false;
                logger.Error(ex);
            }
            finally
            {
                // Clears setFlag on every exit unless the serial send timer is enabled, because
                // that timer is still working through the queued orders.
                if (!tmrSendTimer.Enabled)
                {
                    setFlag = false;
                }
            }

        }

        /// <summary>
        /// Pending serial orders are discarded before the exit command, so queued settings are not
        /// sent after leaving config mode.
        /// </summary>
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
            // When the status button offers "close", the port is open, so it is closed first to
            // free it for the firmware tool.
            if (this.toolBtnSerialPortStatus.Text == LanguageManager.Instance.getLocaltionStr("SerialPortClose"))
            {
                CommandSender.Instance.Close();
                if (!CommandSender.Instance.IsOpen)
                {
                    this.toolBtnSerialPortStatus.Text = LanguageManager.Instance.getLocaltionStr("SerialPortOpen");
                    this.toolBtnSerialPortStatus.Image = Properties.Resources.终端状态_正常;

                    // With no connection left, the type resets to Unknown and the config, read and
                    // set buttons are disabled until a port is opened again.
                    ConnectConfig.Instance.Type = ConnectType.Unknown;
                    this.tsbtnEnterConfigState.Enabled = false;
                    this.tsbtnExitConfigState.Enabled = false;
                    this.tsbtnReadParam.Enabled = false;
                    this.tsSetParam.Enabled = false;
                }
            }

            logger.Trace(LanguageManager.Instance.getLocaltionStr("BeforeFwUpInfo"), TraceType.Warning);
            // The tool must exist at a fixed path under the application startup folder. If it is
            // missing, a message is shown, but the port stays closed.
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
            // The default file name carries a timestamp in the form "Log_yyyyMMddHHmmss.txt", and
            // the dialog is disposed by the using block whatever the result.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Log (*.txt)|*.txt", FileName = "Log_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportLog(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the log box text to the given path, replacing any file that is already there.
        /// Success is logged with the path, and a failure is logged with a localized message
        /// instead of being thrown.
        /// </summary>
        internal void ExportLog(string path)
        {
            try
            {
                System.IO.File.WriteAllText(path, rtb_Log.Text);
                logger.Trace(LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Success") + " " + path);
            }
            catch (Exception ex)
            {
                logger.Error(ex, LanguageManager.Instance.getLocaltionStr("lang_msg_Log_Export_Fail"));
            }
        }

        private void 清除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the log view through the logger, leaving the send box as it is.
            logger.ClearTrace();
        }

        #region 语言与帮助
        private void toolStripZhCn_Click(object sender, EventArgs e)
        {
            SetLanguage("zh-CN");
        }

        private void toolStripZhEN_Click(object sender, EventArgs e)
        {
            SetLanguage("en-US");
        }

        /// <summary>
        /// 切换界面语言，并保存到应用程序配置(ClDefaultLanguage)和config/config.json
        /// </summary>
        private void SetLanguage(string lang)
        {
            // The culture must be set on the thread before resources are loaded, because
            // ApplyResources looks up strings in the current UI culture.
            Language.AppCultureInfo = new System.Globalization.CultureInfo(lang);
            Thread.CurrentThread.CurrentCulture = Language.AppCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Language.AppCultureInfo;
            LanguageManager.LanguageName = Language.getLanName();
            // The form's designer resources are reloaded, and the "$this" key carries the form's
            // own properties, such as its caption.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            resources.ApplyResources(this, "$this");
            ApplyLanguage(resources, Controls);
            // Tool strip items are not part of the Controls collection, so the main tool strip and
            // both context menus are localized separately.
            foreach (ToolStrip strip in new ToolStrip[] { toolStrip1, contextMenuLog, contextMenuSend })
            {
                ApplyLanguage(resources, strip.Items);
            }
            // Grid columns are not controls either, so each one is matched to its resources by the
            // column name.
            foreach (DataGridViewColumn column in dgv_devices.Columns)
            {
                resources.ApplyResources(column, column.Name);
            }
            dgv_devices.Refresh();
            SetPDOHeaders();
            // The status button shows "close" while the port is open and "open" while it is
            // closed, the same text test tsbtnFwUP_Click relies on.
            toolBtnSerialPortStatus.Text = LanguageManager.Instance.getLocaltionStr(CommandSender.Instance.IsOpen ? "SerialPortClose" : "SerialPortOpen");
            try
            {
                // The choice is saved to the app config and to the config file helper. A failure
                // is only logged, so the on-screen language still changes.
                Language.SetAppConfig("ClDefaultLanguage", lang);
                GlobalHelper.Instance.Container.Resolve<Utils.ConfigHelper>().SaveLangConfig(lang);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Walks the control tree recursively, applying resources to each control by name.
        /// </summary>
        private void ApplyLanguage(ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // Combo boxes are not passed to ApplyResources, so that their item list is not
                // rebuilt and the selected index is kept; their child controls are not visited.
                if (control is ComboBox combo)
                {
                    //只换选项文字，保留所选项
                    for (int i = 0; i < combo.Items.Count; i++)
                    {
                        // Item keys follow the designer naming: index 0 reads "name.Items" and
                        // index 2 reads "name.Items2". A missing key keeps the current text.
                        combo.Items[i] = resources.GetString(combo.Name + ".Items" + (i == 0 ? "" : i.ToString())) ?? combo.Items[i];
                    }
                    continue;
                }
                resources.ApplyResources(control, control.Name);
                ApplyLanguage(resources, control.Controls);
            }
        }

        /// <summary>
        /// Recurses into drop-down items, so nested menu entries are localized at every depth.
        /// </summary>
        private void ApplyLanguage(ComponentResourceManager resources, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                resources.ApplyResources(item, item.Name);
                if (item is ToolStripDropDownItem dropDown)
                {
                    ApplyLanguage(resources, dropDown.DropDownItems);
                }
            }
        }

        private void toolStripMenuWeb_Click(object sender, EventArgs e)
        {
            OpenShell("http://" + NetConnectForm.KeyWords);
        }

        private void toolStripMenuInstruction_Click(object sender, EventArgs e)
        {
            OpenShell(Path.Combine(Application.StartupPath, "Doc", "Instruction.pdf"));
        }

        /// <summary>
        /// 通过系统外壳打开网址或文件，失败时写日志
        /// </summary>
        private void OpenShell(string target)
        {
            try
            {
                // Shell execution lets a URL open in the default browser and a PDF in its default
                // viewer; a failure such as a missing file is logged with the target.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(target) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                logger.Error(ex, target);
            }
        }
        #endregion

        #region 手动发送
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Trailing line breaks are removed first, so a send box holding only newlines sends
            // nothing.
            string text = rtb_Send.Text.TrimEnd('\r', '\n');
            if (text == "")
            {
                return;
            }
            byte[] data;
            try
            {
                // Hex mode sends the parsed bytes as they are. Text mode sends UTF-8 with "\r\n"
                // added, so "AT" goes out as four bytes.
                data = chbHex.Checked ? HexStringToByteArray(text) : System.Text.Encoding.UTF8.GetBytes(text + "\r\n");
            }
            catch (FormatException)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("InputHex"), TraceType.Warning);
                return;
            }
            // A serial send needs the port open, and a network send needs a selected device.
            if (ConnectConfig.Instance.Type == ConnectType.Serial && CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Send(data);
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Net && CheckDevNotNull())
            {
                // The connector is rebound to the selected device before each manual send.
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
                udpSocketDeviceManager.SendCmd(data);
            }
            else
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialCloseOrFile"), TraceType.Warning);
            }
        }

        private void rtb_Send_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from adding a newline to the box, so the text sent matches what was
                // typed.
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void btnSend_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter while the send button has focus also sends.
            rtb_Send_KeyDown(sender, e);
        }

        /// <summary>
        /// 发送框在文本和16进制之间转换
        /// </summary>
        private void chbHex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Converts the existing box text into the newly selected form. If the hex text
                // cannot be parsed, a warning is logged and the text is left unchanged.
                rtb_Send.Text = chbHex.Checked ? ByteToHexStr(System.Text.Encoding.UTF8.GetBytes(rtb_Send.Text)) : ConvertHexToString(rtb_Send.Text);
            }
            catch (FormatException)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("InputHex"), TraceType.Warning);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Clears only the send box, while btnClear_Click below also clears the log.
            rtb_Send.Clear();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            rtb_Send.Clear();
            logger.ClearTrace();
        }
        #endregion

        #region 输入检查
        /// <summary>
        /// 检查整数输入范围，超出时提示字段名和范围并拒绝
        /// </summary>
        private void CheckRange(TextBox textBox, Label label, int min, int max, CancelEventArgs e)
        {
            // An empty box passes, so a field can be left blank. Text that is not an integer or
            // falls outside [min, max] cancels validation, which keeps focus in the box, and logs
            // the label text with any trailing ASCII or full-width colon removed.
            if (textBox.Text != "" && !(int.TryParse(textBox.Text, out int value) && value >= min && value <= max))
            {
                e.Cancel = true;
                logger.Trace(label.Text.TrimEnd(':', '：') + " " + string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), min, max), TraceType.Warning);
            }
        }

        private void txtBS1_Validating(object sender, CancelEventArgs e)
        {
            // The limits in these handlers are: BS1 1 to 16, BS2 1 to 8, BRP 1 to 1024, SJW 1 to
            // 4.
            CheckRange(txtBS1, lblBS1, 1, 16, e);
        }

        private void txtBS2_Validating(object sender, CancelEventArgs e)
        {
            CheckRange(txtBS2, lblBS2, 1, 8, e);
        }

        private void txtBRP_Validating(object sender, CancelEventArgs e)
        {
            CheckRange(txtBRP, lblBRP, 1, 1024, e);
        }

        private void txtSJW_Validating(object sender, CancelEventArgs e)
        {
            CheckRange(txtSJW, label21, 1, 4, e);
        }

        /// <summary>
        /// 自定义波特率 = 36000 / (BRP * (1 + BS1 + BS2)) K
        /// </summary>
        private void txtBS1_Validated(object sender, EventArgs e)
        {
            // The rate is computed only when BS1, BS2 and BRP all parse and BRP is positive, using
            // integer division. For example, BRP 4, BS1 6 and BS2 2 give 36000 / (4 × 9) = 1000,
            // shown as "1000K".
            if (int.TryParse(txtBS1.Text, out int bs1) && int.TryParse(txtBS2.Text, out int bs2) && int.TryParse(txtBRP.Text, out int brp) && brp > 0)
            {
                txtCANBaudcustomize.Text = 36000 / (brp * (1 + bs1 + bs2)) + "K";
            }
        }

        private void txtNODEID_Validating(object sender, CancelEventArgs e)
        {
            // Node IDs are accepted from 1 to 127, and both port fields from 1 to 65535.
            CheckRange(txtNODEID, lblNODEID, 1, 127, e);
        }

        private void txtRemotPort_Validating(object sender, CancelEventArgs e)
        {
            CheckRange(txtRemotPort, lblRemotPort, 1, 65535, e);
        }

        private void txtSockALocalPort_Validating(object sender, CancelEventArgs e)
        {
            CheckRange(txtSockALocalPort, lblLocalPort, 1, 65535, e);
        }

        private void txtSubnetMask_Validating(object sender, CancelEventArgs e)
        {
            //子网掩码：连续的1后接连续的0
            if (txtSubnetMask.Text != "" && !(IPAddress.TryParse(txtSubnetMask.Text, out IPAddress mask) && txtSubnetMask.Text.Split('.').Length == 4
                && Convert.ToString(BitConverter.ToUInt32(mask.GetAddressBytes().Reverse().ToArray(), 0), 2).PadLeft(32, '0').TrimStart('1').IndexOf('1') < 0))
            {
                // Cancelling keeps focus in the mask box until it is corrected or cleared.
                e.Cancel = true;
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SubnetMask") + " " + LanguageManager.Instance.getLocaltionStr("lang_msg_SubnetErr"), TraceType.Warning);
            }
        }

        private void txtServerIp_Validating(object sender, CancelEventArgs e)
        {
            // The address must parse and have exactly four dotted parts, so something like "10.1"
            // is rejected even though it parses.
            if (txtServerIp.Text != "" && !(IPAddress.TryParse(txtServerIp.Text, out _) && txtServerIp.Text.Split('.').Length == 4))
            {
                e.Cancel = true;
                logger.Trace(LanguageManager.Instance.getLocaltionStr("ServerIpAddress") + " " + LanguageManager.Instance.getLocaltionStr("lang_msg_staticIPErr"), TraceType.Warning);
            }
        }

        /// <summary>
        /// 地址输入框只允许数字和'.'
        /// </summary>
        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace stay allowed, so the user can still edit while
            // letters and other symbols are blocked.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || char.IsControl(e.KeyChar));
        }

        private void rbCANBaud_CheckedChanged(object sender, EventArgs e)
        {
            // The preset combo and the custom timing panel are enabled in turn, so only the chosen
            // baud source can be edited.
            cmbCANBaud.Enabled = rbCANBaud.Checked;
            pnlCANBAUD.Enabled = rbCANBaudcustomize.Checked;
        }

        /// <summary>
        /// DHCP时静态地址不可编辑
        /// </summary>
        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is DHCP, the same index SetParam turns into "DHCP". The fields are only
            // disabled, and their text is still sent.
            bool isStatic = cmbIPAddrType.SelectedIndex != 0;
            txtStaticIP.Enabled = isStatic;
            txtSubnetMask.Enabled = isStatic;
            txtGateWayAddr.Enabled = isStatic;
        }

        /// <summary>
        /// Modbus TCP主站时显示TCP参数
        /// </summary>
        private void cmbMDBSMOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The TCP panel appears only for index 1; SetParam turns index 0 into "RTUM".
            pnlTCP.Visible = cmbMDBSMOD.SelectedIndex == 1;
        }
        #endregion
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            // After a user resize ends, the width and height are pushed back up to at least 740 by
            // 660.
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
