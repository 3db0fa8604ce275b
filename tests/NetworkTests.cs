// Jobs 8, 9, 12-14, 21 over the network, and the module address dialog (job 10), against the simulator on 127.0.0.1.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Models;
using DRARAVAN;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so these tests never overlap
    /// on the shared simulator or on static state such as ConnectConfig.Instance and
    /// NetConnectForm.lisDevices; the PDO and serial tests join the same collection.
    /// </summary>
    [Collection("device")]
    public class NetworkTests
    {
        [Fact]
        public void SearchListsTheDeviceAndPickingItEnablesReading()
        {
            using (FrmMain form = PickedMain())
            {
                DataGridView devices = Find<DataGridView>(form, "dgv_devices");
                // The first row of the search grid is the simulator, and picking it must switch
                // the global connection type to Net and enable the read button.
                Assert.Equal("127.0.0.1", devices.Rows[0].Cells["deviceIP"].Value);
                Assert.Equal(ConnectType.Net, ConnectConfig.Instance.Type);
                Assert.True(Item(form, "tsbtnReadParam").Enabled);
            }
        }

        [Fact]
        public void ReadFillsTheFieldsAndThePdoTables()
        {
            using (FrmMain form = PickedMain())
            {
                Assert.True(Reads(form));
                Assert.Equal("D4AD20A1B2C3", Find<TextBox>(form, "txtMacAddr").Text);
                Assert.Equal("CANopen-GW", Find<TextBox>(form, "txtProductVer").Text);
                Assert.Equal("500K", Find<ComboBox>(form, "cmbCANBaud").Text);
                Assert.Equal("255.255.255.0", Find<TextBox>(form, "txtSubnetMask").Text);
                // The TPDO grid is bound to a DataTable, so its rows are counted through
                // DataSource rather than through the grid.
                Assert.True(((System.Data.DataTable)Find<DataGridView>(form, "TPDODataGridView").DataSource).Rows.Count > 0);
                // The read must also record a NODEID query in the shared lisqueryParams list.
                Assert.Contains(ContentCore.Util.publicFun.lisqueryParams, q => q.cmd == Cmd.NODEID);
            }
        }

        [Fact]
        public void SetIsKeptByTheDeviceAndAnEmptyFieldDoesNotLeaveSetDead()
        {
            // Placing try inside using makes finally reset the simulator before the form is
            // disposed, so a failed assertion cannot leave changed values for later tests.
            using (FrmMain form = PickedMain())
            try
            {
                Assert.True(Reads(form));
                // An empty subnet mask must be refused with the ControlNull message, and the
                // second Set click below then proves the button still works.
                Find<TextBox>(form, "txtSubnetMask").Text = "";
                Item(form, "tsSetParam").PerformClick();
                Assert.True(Logs(form, Text("ControlNull")));
                Find<TextBox>(form, "txtSubnetMask").Text = "255.255.255.0";
                Find<TextBox>(form, "txtNODEID").Text = "9";
                Find<TextBox>(form, "txtDNS").Text = "192.168.0.9";
                Item(form, "tsSetParam").PerformClick();
                Assert.True(Logs(form, Text("SetSuc"), 30000));
                // Clicking the device row again before Reads makes the fields come from a fresh
                // read of the device, not from what the test typed.
                ClickCell(Find<DataGridView>(form, "dgv_devices"), 0, 0);
                Assert.True(Reads(form));
                Assert.Equal("9", Find<TextBox>(form, "txtNODEID").Text);
                Assert.Equal("192.168.0.9", Find<TextBox>(form, "txtDNS").Text);

                // The Yes answer is arranged before the click that asks for confirmation.
                Answer(form, DialogResult.Yes);
                Find<Button>(form, "btnRestore").PerformClick();
                // Restore counts as the second SetSuc line, after the one from the set above, and
                // it brings NODEID back to 1.
                Assert.True(WaitFor(() => Lines(form, Text("SetSuc")) == 2));
                Assert.True(Reads(form));
                Assert.Equal("1", Find<TextBox>(form, "txtNODEID").Text);
            }
            finally
            {
                ResetDevice();
            }
        }

        [Fact]
        public void ManualCommandReplyShowsAndBadHexIsRefused()
        {
            using (FrmMain form = PickedMain())
            {
                RichTextBox send = Find<RichTextBox>(form, "rtb_Send");
                send.Text = "AT+NODE?";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.True(Logs(form, "RX: +NODE:"));
                Find<CheckBox>(form, "chbHex").Checked = true;
                // Checking chbHex rewrites the send text as hex bytes, and unchecking it turns
                // them back into the same text.
                Assert.Equal("41 54 2B 4E 4F 44 45 3F", send.Text);
                Find<CheckBox>(form, "chbHex").Checked = false;
                Assert.Equal("AT+NODE?", send.Text);
                Find<CheckBox>(form, "chbHex").Checked = true;
                // With hex mode on, "zz" is not hex, so sending must be refused with the InputHex
                // message.
                send.Text = "zz";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.True(Logs(form, Text("InputHex")));
            }
        }

        [Fact]
        public void ReadWithoutAnswerSaysTheDeviceDidNotAnswerAndReadsAgainLater()
        {
            using (FrmMain form = PickedMain())
            {
                DiscoveredDevice dev = form.CurrentDev;
                int port = dev.DevPort;
                // Port 9 on the current device gets no answer, so the read must end with
                // Timeout_INFO; the port is restored and read again to show the timeout left
                // nothing stuck.
                dev.DevPort = 9;
                Item(form, "tsbtnReadParam").PerformClick();
                Assert.True(Logs(form, Text("Timeout_INFO"), 30000));
                dev.DevPort = port;
                Assert.True(Reads(form));
            }
        }

        [Fact]
        public void ModuleAddressDialogReadsWritesAndPicksTheCurrentDevice()
        {
            // The dialog handler only records results in these locals; they are asserted after the
            // menu click returns.
            bool found = false, searchEnded = false, silentTold = false;
            string read = null, written = null;
            // NewMain picks no device, so the connection seen at the end comes from the dialog's
            // selection.
            using (FrmMain form = NewMain())
            try
            {
                // The handler is registered before the menu click that opens the dialog.
                OnModal(form, dialog =>
                {
                    Find<Button>(dialog, "btn_SearchDev").PerformClick();
                    DataGridView devices = Find<DataGridView>(dialog, "dgv_devices");
                    TextBox staticIp = Find<TextBox>(dialog, "txtStaticIP");
                    found = WaitFor(() => devices.Rows.Count > 0);
                    if (found)
                    {
                        ClickCell(devices, 0, 0);
                        // Clicking a module row fills txtStaticIP from the module, so the test
                        // waits for it to be non-empty.
                        WaitFor(() => staticIp.Text != "");
                        read = staticIp.Text;
                        staticIp.Text = "192.168.0.8";
                        Find<Button>(dialog, "btnSet").PerformClick();
                        // the module's answer makes the dialog read the block again
                        staticIp.Text = "";
                        WaitFor(() => staticIp.Text != "");
                        written = staticIp.Text;
                        // isSearch is private, so it is read by reflection.
                        searchEnded = WaitFor(() => !(bool)Field(dialog, "isSearch"));
                        // a module that does not answer the read is reported
                        DiscoveredDevice module = NetConnectForm.lisDevices[0];
                        int port = module.DevPort;
                        module.DevPort = 9;
                        ClickCell(devices, 0, 0);
                        silentTold = Logs(form, Text("Timeout_INFO"));
                        module.DevPort = port;
                        // Selecting the row and pressing btn_SelectDev makes the module the
                        // current device; the form then reads it over Socket and shows the written
                        // address.
                        devices.CurrentCell = devices[0, 0];
                        Find<Button>(dialog, "btn_SelectDev").PerformClick();
                    }
                    // The dialog is closed even when no module was found, so the menu click
                    // returns and the failed flags are reported.
                    dialog.Close();
                });
                Item(form, "toolStripMenuItem4").PerformClick();
                Assert.True(found);
                Assert.Equal("192.168.0.7", read);
                Assert.Equal("192.168.0.8", written);
                Assert.True(searchEnded);
                Assert.True(silentTold);
                Assert.Equal(ConnectType.Socket, ConnectConfig.Instance.Type);
                Assert.True(Reads(form));
                Assert.Equal("192.168.0.8", Find<TextBox>(form, "txtStaticIP").Text);
            }
            finally
            {
                ResetDevice();
            }
        }
    }
}
