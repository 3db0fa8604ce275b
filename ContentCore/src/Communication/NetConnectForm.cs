/*
 * Finds modules by broadcast, lists them in a grid, and reads or writes a module's address
 * settings over UDP. btn_SearchDev_Click starts a five-second broadcast search. broadcastManager
 * hands each reply to AddSearchedDevice, which fills both the static lisDevices list and the
 * DataTable behind the grid. btn_SelectDev_Click maps the chosen row back to a DiscoveredDevice in
 * the static currentDev, which ConnectNet later uses. For settings, ReceiveData decodes replies
 * into the 67-byte ReadParamBuf and the text boxes, and btnSet_Click patches a copy of that buffer
 * and sends it back.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ContentCore.Communication
{
    public partial class NetConnectForm : Form
    {
        private readonly ISimpleLogger logger;
        private readonly IBroadcastManager broadcastManager;
        private readonly IUdpSocketDeviceManager udpSocketDeviceManager;
        public NetConnectForm(
            ISimpleLogger logger, 
            IBroadcastManager broadcastManager,
            IUdpSocketDeviceManager udpSocketDeviceManager)
        {
            InitializeComponent();
            this.logger = logger;
            this.broadcastManager = broadcastManager;
            this.udpSocketDeviceManager = udpSocketDeviceManager;
            // The list is static, so every new form replaces the list that earlier instances and
            // other code see.
            lisDevices = new List<DiscoveredDevice>();
            // Column names match the grid columns' DataPropertyName values, and their order must
            // match the Rows.Add call in AddSearchedDevice (IP, name, MAC, version).
            dtDevice.Columns.Add(new DataColumn("deviceIP"));
            dtDevice.Columns.Add(new DataColumn("DeviceName"));
            dtDevice.Columns.Add(new DataColumn("MacAddr"));
            dtDevice.Columns.Add(new DataColumn("Version"));
            dgv_devices.DataSource = dtDevice;
        }

        public static List<DiscoveredDevice> lisDevices;
        private readonly DataTable dtDevice = new DataTable();
        public static string username = "admin";
        public static string pwd = "admin";
        public static int BroadcastPort = 48899, M0BroadcastPort = 1500;
        /// <summary>
        /// Static so the choice outlives the dialog; ConnectNet and btn_SelectDev_Click read and
        /// write it.
        /// </summary>
        public static DiscoveredDevice currentDev = null;

        public static string KeyWords = "www.usr.cn";

        //获取模块参数Buff
        private byte[] ReadParamBuf = new byte[67];

        /// <summary>
        /// Requires currentDev to be set by btn_SelectDev_Click first, since every field is read
        /// from it without a null check. The local endpoint is the device's LocalIP with a port
        /// from GetFirstAvailablePort(10000).
        /// </summary>
        public void ConnectNet()
        {
            udpSocketDeviceManager.InitConnector(
                IPAddress.Parse(currentDev.LocalIP), 
                IPAndPortHelper.GetFirstAvailablePort(10000), 
                IPAddress.Parse(currentDev.IP), 
                currentDev.DevPort);
            ConnectConfig.Instance.Type = ConnectType.Socket;
            logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet"), TraceType.Info);
        }

        public void CloseNet()
        {
            // Closes the connector and resets the shared connection type so other code no longer
            // treats the socket as active.
            udpSocketDeviceManager.CloseConnector();
            ConnectConfig.Instance.Type = ConnectType.OTHER;
        }

        private bool isSearch;

        private async void btn_SearchDev_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a search is running, so two searches never fill the same list
            // and table at once.
            if (isSearch)
            {
                return;
            }
            isSearch = true;
            currentDev = null;
            lisDevices.Clear();
            dtDevice.Rows.Clear();
            // Resets the counters that ReceiveData uses to handle each status code only once,
            // along with the old results and address fields.
            count4B = 0; count50 = 0; count45 = 0;
            txtGateWay.Text = ""; txtMask.Text = ""; txtStaticIP.Text = "";
            try
            {
                // The token cancels after 5000 ms, which bounds how long StartSearch keeps
                // collecting replies.
                CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(5000));
                int localPort = IPAndPortHelper.GetFirstAvailablePort(5000);
                await broadcastManager.StartSearch(
                    cts.Token, 
                    AddSearchedDevice, 
                    $"{KeyWords}:{BroadcastPort}", 
                    localPort);
                // isSearch is cleared on both the success and failure paths so the button works
                // again after any outcome.
                isSearch = false;
            }
            catch (Exception exc)
            {
                isSearch = false;
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SearchDevErr"), exc.Message), TraceType.Error);
            }
        }

        private readonly object LocalDevicesLocker = new object();

        /// <summary>
        /// Called by broadcastManager once per reply. The work runs on a pool thread, and the lock
        /// serializes concurrent replies so the list and table rows stay in step.
        /// </summary>
        private Task AddSearchedDevice(DiscoveredDevice device)
        {
            return Task.Run(() => { 
                lock (LocalDevicesLocker)
                {
                    lisDevices.Add(device);
                    Trace.WriteLine(DateTime.Now.ToString());
                    // The row add and the grid repaint are sent to the UI thread through
                    // BeginInvoke, because the table is bound to the grid.
                    this.BeginInvoke(new Action(() =>
                    {
                        dtDevice.Rows.Add(device.IP, device.DevName, device.MAC, device.Ver);
                        if (dtDevice.Rows.Count > 0)
                        {
                            dgv_devices.Refresh();
                        }
                    }));
                }
            });
        }

        private void btn_SelectDev_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_devices.CurrentRow == null) return;
                int index = dgv_devices.CurrentRow.Index;
                string devIp = dgv_devices.Rows[index].Cells["deviceIP"].Value.ToString();
                string devName = dgv_devices.Rows[index].Cells["DeviceName"].Value.ToString();
                string devMac = dgv_devices.Rows[index].Cells["MacAddr"].Value.ToString(); ;
                // Matches on IP, name and MAC together, because the grid row holds only strings
                // and this recovers the full DiscoveredDevice object. If nothing matches, the
                // dialog stays open.
                currentDev = lisDevices.Find(t => t.IP == devIp && t.DevName == devName && t.MAC == devMac);
                if (currentDev != null)
                {
                    // Setting DialogResult before Close lets a ShowDialog caller see OK and then
                    // read currentDev.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception exc)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SelectDevErr"), exc.Message), TraceType.Error);
            }
        }

        private async void dgv_devices_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgv_devices.Rows[e.RowIndex];
            try
            {
                if (dgv_devices.Columns[e.ColumnIndex] == colNetCard)
                {
                    openDefaultBrowser(row.Cells["deviceIP"].Value.ToString());
                    return;
                }
                // 读取该模块的地址参数(0x04)，回复经ReceiveData填入界面
                string mac = row.Cells["MacAddr"].Value.ToString();
                DiscoveredDevice dev = lisDevices.Find(t => t.MAC == mac);
                udpSocketDeviceManager.InitConnector(IPAddress.Parse(dev.LocalIP), IPAndPortHelper.GetFirstAvailablePort(10000), IPAddress.Parse(dev.IP), dev.DevPort);
                byte[] recieveData_NetParam = await udpSocketDeviceManager.SendWaitRecv(
                    udpSocketDeviceManager.SendFormat(mac, 0x04, username, pwd), TimeSpan.FromSeconds(2), 3);
                ReceiveData(publicFun.ByteToHexStr(recieveData_NetParam).Replace(" ", ""), recieveData_NetParam);
            }
            catch (Exception exc)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SelectDevErr"), exc.Message), TraceType.Error);
            }
        }

        /// <summary>
        /// Each counter lets its status code act only once per search. btn_SearchDev_Click resets
        /// all three to zero.
        /// </summary>
        int count4B = 0, count50 = 0, count45 = 0;

        private async void ReceiveData(string receiveDataHex, byte[] recieveData)
        {
            bool bStaticIp = false;
            switch (recieveData?.Length)
            {
                // 模块无回复
                case null:
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Timeout_INFO"), TraceType.Error);
                    break;
                // UDP操作返回：四字节数据：名称|操作码|状态码
                case 4:
                    // A 4-byte reply is accepted only if its hex text starts with "FF" then "01".
                    // The last byte picks the branch, and for "4B" the third byte is checked too.
                    if (receiveDataHex.Substring(0, 2) == "FF" && receiveDataHex.Substring(2, 2) == "01")
                    {
                        string _t = receiveDataHex.Substring(6, 2);
                        if (_t == "50" && count50 == 0)
                        {
                            count50++; btnSet.Enabled = true;
                        }

                        else if (_t == "45" && count45 == 0)
                        {
                            count45++; btnSet.Enabled = true;
                        }
                        else if (_t == "4B" && count4B == 0)
                        {
                            // On this reply, command 0x04 is sent for the selected row's MAC, with
                            // up to three tries two seconds apart. The answer is fed back into
                            // this same method, so a long reply fills the fields below.
                            if (receiveDataHex.Substring(4, 2) == "05" && count4B == 0)
                            {
                                string mac = dgv_devices.Rows[dgv_devices.CurrentRow.Index].Cells["MacAddr"].Value.ToString();

                                byte[] recieveData_NetParam = await udpSocketDeviceManager.SendWaitRecv(
                                    udpSocketDeviceManager.SendFormat(mac, 0x04, username, pwd), TimeSpan.FromSeconds(2), 3);
                                ReceiveData(publicFun.ByteToHexStr(recieveData_NetParam).Replace(" ", ""), recieveData_NetParam);
                            }
                            if (receiveDataHex.Substring(4, 2) == "04")
                            {                              
                                btnSet.Enabled = true;
                            }
                            if (receiveDataHex.Substring(4, 2) == "02")
                            {
                                btnSet.Enabled = true;
                            }
                            count4B++;
                        }
                    }
                    break;
                // Only the first 67 bytes of these longer replies are kept, in ReadParamBuf.
                case 130:
                case 193:
                case 256:
                case 319:
                    ReadParamBuf = publicFun.subBytes(recieveData, 0, 67);


                    bStaticIp = true;
                    // Tests the top bit of byte 3. For example, 0x80 gives "10000000", so the
                    // first character is "1" and index 0 is chosen. Setting SelectedIndex also
                    // fires cmbIpType_SelectedIndexChanged, which enables or disables the address
                    // boxes.
                    if (Convert.ToString(ReadParamBuf[3], 2).PadLeft(8, '0').Substring(0, 1) == "1")
                    {
                        cmbIpType.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIpType.SelectedIndex = 1;
                    }
                    // Offsets 9, 13 and 17 are the same 4-byte slots that btnSet_Click writes the
                    // static IP, gateway and mask into.
                    txtStaticIP.Text = publicFun.byteArryToIP(publicFun.subBytes(ReadParamBuf, 9, 4), bStaticIp);
                    txtGateWay.Text = publicFun.byteArryToIP(publicFun.subBytes(ReadParamBuf, 13, 4), bStaticIp);
                    txtMask.Text = publicFun.byteArryToIP(publicFun.subBytes(ReadParamBuf, 17, 4), bStaticIp);
                    break;
            }
        }

        /// <summary>
        /// Passes any string that IPAddress.Parse accepts and fails on any exception it throws.
        /// </summary>
        private bool isIP(String strIpaddress)
        {
            bool bRet = true;
            try
            {
                IPAddress.Parse(strIpaddress);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Checks run in order: empty fields, then the static IP, gateway and mask. The first one
        /// that fails shows a message, clears the field it tested and stops.
        /// </summary>
        private async void btnSet_Click(object sender, EventArgs e)
        {
            if (dgv_devices.CurrentRow == null) return;
            if ((txtGateWay.Text == "") || (txtMask.Text == "") || (txtStaticIP.Text == ""))
            {
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_null"));
                return;
            }
            if (!isIP(txtStaticIP.Text))
            {
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_staticIPErr"));
                txtStaticIP.Text = "";
                return;
            }
            if (!isIP(txtGateWay.Text))
            {
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_GateWayErr"));
                txtGateWay.Text = "";
                return;
            }
            if (!isIP(txtMask.Text))
            {
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("lang_msg_SubnetErr"));
                txtMask.Text = "";
                return;
            }
            try
            {
                btnSet.Enabled = false;
                string mac = dgv_devices.Rows[dgv_devices.CurrentRow.Index].Cells["MacAddr"].Value.ToString();
                string devip = dgv_devices.Rows[dgv_devices.CurrentRow.Index].Cells["deviceIP"].Value.ToString();
                // Only a row still present in lisDevices with the same MAC and IP is written to.
                if (lisDevices.Find(t => (t.MAC == mac) && (t.IP == devip)) != null)
                {
                    //本模块
                    byte[] TMP = new byte[67];
                    ReadParamBuf.CopyTo(TMP, 0);
                    if (cmbIpType.SelectedIndex == 1)
                    {
                        // This is the reverse of the read in ReceiveData: index 1 clears byte 3,
                        // and any other index writes 128 (top bit set). The rest of byte 3 is
                        // replaced, not merged.
                        TMP[3] = 0;
                    }
                    else
                    {
                        TMP[3] = 128;
                    }
                    byte[] StaticIP = IPAddress.Parse(txtStaticIP.Text).GetAddressBytes().Reverse().ToArray();
                    byte[] GateWayIP = IPAddress.Parse(txtGateWay.Text).GetAddressBytes().Reverse().ToArray();
                    byte[] Mask = IPAddress.Parse(txtMask.Text).GetAddressBytes().Reverse().ToArray();
                    StaticIP.CopyTo(TMP, 9);
                    GateWayIP.CopyTo(TMP, 13);
                    Mask.CopyTo(TMP, 17);
                    // The MAC from the grid text is placed at offset 53 of the block.
                    publicFun.HexStringToByteArray(mac).CopyTo(TMP, 53);
                    // Command 0x05 carries the full 67-byte block, with up to three tries two
                    // seconds apart. The reply goes through ReceiveData, which can re-enable
                    // btnSet on a status reply.
                    byte[] recieveData_SetNetParam = await udpSocketDeviceManager.SendWaitRecv(udpSocketDeviceManager.SendFormat(mac, 0x05, username, pwd, TMP, 67), TimeSpan.FromSeconds(2), 3);
                    ReceiveData(publicFun.ByteToHexStr(recieveData_SetNetParam).Replace(" ", ""), recieveData_SetNetParam);
                    btnSet.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Only an exception whose message contains this English text gets a dialog. Any
                // other exception is logged as a failed setting. Both re-enable the button.
                if (ex.Message.Contains("An invalid IP address was specified"))
                {
                    MessageBox.Show("指定了无效的IP地址。");
                }
                else
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail") + " " + ex.Message, TraceType.Error);
                }
                btnSet.Enabled = true;
            }
        }

        private void cmbIpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables the three address boxes, and every other index, including -1 for no
            // selection, disables them.
            if (cmbIpType.SelectedIndex == 0)
            {
                txtStaticIP.Enabled = true;
                txtMask.Enabled = true;
                txtGateWay.Enabled = true;
            }
            else
            {
                txtStaticIP.Enabled = false;
                txtMask.Enabled = false;
                txtGateWay.Enabled = false;
            }
        }

        private void openDefaultBrowser(string url)
        {
            if (!url.Contains("http")) url = "http://" + url;
            ProcessStartInfo psi = new ProcessStartInfo(url);
            psi.UseShellExecute = true;
            Process.Start(psi);
        }
    }
}
