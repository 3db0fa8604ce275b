// Jobs 6, 7, 11-13 and 15 over the serial line (socat pty pair) against the simulator.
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
    /// Joins the device collection, so these tests never run alongside the network or PDO tests on
    /// the one simulator.
    /// </summary>
    [Collection("device")]
    public class SerialTests
    {
        static void OpenPort(FrmMain form, string portName)
        {
            Item(form, "toolStripMenuItem3").PerformClick();
            // The handler is registered before memuSerialPortSet opens the port dialog; it types
            // the port name and confirms.
            OnModal(form, dialog =>
            {
                Find<ComboBox>(dialog, "cmbPortName").Text = portName;
                Find<Button>(dialog, "btnOK").PerformClick();
            });
            Item(form, "memuSerialPortSet").PerformClick();
            ((ToolStripSplitButton)Item(form, "toolBtnSerialPortStatus")).PerformButtonClick();
        }

        /// <summary>Back to data mode and factory values, whatever a failed step left behind.</summary>
        static void LeaveConfigMode(FrmMain form)
        {
            Item(form, "tsbtnExitConfigState").PerformClick();
            // Pump(300) runs between leaving configuration mode and ResetDevice.
            Pump(300);
            ResetDevice();
        }

        [Fact]
        public void SerialPortOpensReadsSetsAndClosesForTheUpgrade()
        {
            using (FrmMain form = NewMain())
            try
            {
                OpenPort(form, "/tmp/ttyDRARAVAN");
                // Once the port is open, the status button text is SerialPortClose.
                Assert.Equal(Text("SerialPortClose"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                Assert.True(Item(form, "tsbtnEnterConfigState").Enabled);

                // data mode: the device does not answer until configuration mode is entered
                Item(form, "tsbtnReadParam").PerformClick();
                // Counting Timeout_INFO lines lets the later check wait for exactly a second
                // timeout.
                Assert.True(WaitFor(() => Lines(form, Text("Timeout_INFO")) == 1, 10000));

                Item(form, "tsbtnEnterConfigState").PerformClick();
                // The device answers OK on entering configuration mode, and only then does a read
                // succeed.
                Assert.True(Logs(form, "RX: OK"));
                Assert.True(Reads(form));
                Assert.Equal("D4AD20A1B2C3", Find<TextBox>(form, "txtMacAddr").Text);
                Assert.Equal("1", Find<TextBox>(form, "txtNODEID").Text);

                Find<TextBox>(form, "txtNODEID").Text = "7";
                Item(form, "tsSetParam").PerformClick();
                Assert.True(Logs(form, Text("SetSuc"), 20000));
                Assert.True(Reads(form));
                Assert.Equal("7", Find<TextBox>(form, "txtNODEID").Text);
                // a refused setting is counted and reported
                Find<TextBox>(form, "txtNODEID").Text = "200";
                Item(form, "tsSetParam").PerformClick();
                // NODEID 200 is refused, and the message carries the number of failed settings,
                // here 1.
                Assert.True(Logs(form, Text("SetFail") + " 1", 20000));

                // Earlier reads already logged MAC replies, so the test waits for the count to
                // rise rather than for any match.
                int replies = Lines(form, "RX: +MAC:D4AD20A1B2C3");
                Find<RichTextBox>(form, "rtb_Send").Text = "AT+MAC?";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.True(WaitFor(() => Lines(form, "RX: +MAC:D4AD20A1B2C3") > replies));

                // out of configuration mode the device answers no query
                replies = Lines(form, "RX: OK");
                // Leaving configuration mode is answered with OK, after which a read must produce
                // the second timeout.
                Item(form, "tsbtnExitConfigState").PerformClick();
                Assert.True(WaitFor(() => Lines(form, "RX: OK") > replies));
                Item(form, "tsbtnReadParam").PerformClick();
                Assert.True(WaitFor(() => Lines(form, Text("Timeout_INFO")) == 2, 10000));

                // the upgrade tool is not shipped: the port is closed and the user told so
                bool toldMissing = false;
                OnModal(form, box =>
                {
                    // The message box text sits in a private field, so its fields are scanned by
                    // reflection for the LackofFwUpInfo text before the box is closed with OK.
                    toldMissing = box.GetType().GetFields(Hidden).Any(f => Text("LackofFwUpInfo").Equals(f.GetValue(box)));
                    box.DialogResult = DialogResult.OK;
                });
                Item(form, "tsbtnFwUP").PerformClick();
                Assert.True(toldMissing);
                // Starting the upgrade must close the port and set the status button back to
                // SerialPortOpen.
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.Equal(Text("SerialPortOpen"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.True(Logs(form, Text("BeforeFwUpInfo")));
            }
            finally
            {
                LeaveConfigMode(form);
            }
        }

        [Fact]
        public void SerialLinkStillReadsAfterTheModuleDialogWasOpened()
        {
            using (FrmMain form = NewMain())
            try
            {
                // The module dialog is closed as soon as it opens; the test checks that opening it
                // does not stop the serial link from reading.
                OnModal(form, dialog => dialog.Close());
                Item(form, "toolStripMenuItem4").PerformClick();
                OpenPort(form, "/tmp/ttyDRARAVAN");
                // Clicking this menu item again with the port open must leave the connection type
                // on Serial.
                Item(form, "toolStripMenuItem3").PerformClick();
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                Item(form, "tsbtnEnterConfigState").PerformClick();
                Assert.True(Logs(form, "RX: OK"));
                Assert.True(Reads(form));
            }
            finally
            {
                LeaveConfigMode(form);
            }
        }

        [Fact]
        public void APortThatDoesNotExistIsLoggedAndLeavesTheLinkClosed()
        {
            using (FrmMain form = NewMain())
            {
                // A port path that does not exist must log SerialNotOpen, leave the port closed
                // and leave the connection type other than Serial.
                OpenPort(form, "/tmp/ttyDRARAVAN-missing");
                Assert.True(Logs(form, Text("SerialNotOpen")));
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.NotEqual(ConnectType.Serial, ConnectConfig.Instance.Type);
            }
        }
    }
}
