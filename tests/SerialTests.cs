// Jobs 6, 7, 11-13 and 15 over the serial line (socat pty pair) against the simulator.
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Models;
using DRARAVAN;
using Localization;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    [Collection("device")]
    public class SerialTests
    {
        static void OpenPort(FrmMain form, string portName)
        {
            ((ToolStripMenuItem)Item(form, "toolStripMenuItem3")).PerformClick();
            OnModal(form, dialog =>
            {
                Find<ComboBox>(dialog, "cmbPortName").Text = portName;
                Find<Button>(dialog, "btnOK").PerformClick();
            });
            ((ToolStripMenuItem)Item(form, "memuSerialPortSet")).PerformClick();
            ((ToolStripSplitButton)Item(form, "toolBtnSerialPortStatus")).PerformButtonClick();
        }

        static int Lines(FrmMain form, string text) => Log(form).Split('\n').Count(l => l.Contains(text));

        static int Count(FrmMain form, string key) => Lines(form, LanguageManager.Instance.getLocaltionStr(key));

        /// <summary>Back to data mode and factory values, whatever a failed step left behind.</summary>
        static void LeaveConfigMode(FrmMain form)
        {
            ((ToolStripButton)Item(form, "tsbtnExitConfigState")).PerformClick();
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
                Assert.Equal(LanguageManager.Instance.getLocaltionStr("SerialPortClose"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                Assert.True(Item(form, "tsbtnEnterConfigState").Enabled);

                // data mode: the device does not answer until configuration mode is entered
                ((ToolStripButton)Item(form, "tsbtnReadParam")).PerformClick();
                Assert.True(WaitFor(() => Count(form, "Timeout_INFO") == 1, 10000));

                ((ToolStripButton)Item(form, "tsbtnEnterConfigState")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains("RX: OK")));
                Assert.True(Reads(form));
                Assert.Equal("D4AD20A1B2C3", Find<TextBox>(form, "txtMacAddr").Text);
                Assert.Equal("1", Find<TextBox>(form, "txtNODEID").Text);

                Find<TextBox>(form, "txtNODEID").Text = "7";
                ((ToolStripButton)Item(form, "tsSetParam")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("SetSuc")), 20000));
                Assert.True(Reads(form));
                Assert.Equal("7", Find<TextBox>(form, "txtNODEID").Text);
                // a refused setting is counted and reported
                Find<TextBox>(form, "txtNODEID").Text = "200";
                ((ToolStripButton)Item(form, "tsSetParam")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("SetFail") + " 1"), 20000));

                int replies = Lines(form, "RX: +MAC:D4AD20A1B2C3");
                Find<RichTextBox>(form, "rtb_Send").Text = "AT+MAC?";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.True(WaitFor(() => Lines(form, "RX: +MAC:D4AD20A1B2C3") > replies));

                // out of configuration mode the device answers no query
                replies = Lines(form, "RX: OK");
                ((ToolStripButton)Item(form, "tsbtnExitConfigState")).PerformClick();
                Assert.True(WaitFor(() => Lines(form, "RX: OK") > replies));
                ((ToolStripButton)Item(form, "tsbtnReadParam")).PerformClick();
                Assert.True(WaitFor(() => Count(form, "Timeout_INFO") == 2, 10000));

                // the upgrade tool is not shipped: the port is closed and the user told so
                bool toldMissing = false;
                OnModal(form, box =>
                {
                    toldMissing = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Any(f => f.FieldType == typeof(string) && (string)f.GetValue(box) == LanguageManager.Instance.getLocaltionStr("LackofFwUpInfo"));
                    box.DialogResult = DialogResult.OK;
                });
                ((ToolStripButton)Item(form, "tsbtnFwUP")).PerformClick();
                Assert.True(toldMissing);
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.Equal(LanguageManager.Instance.getLocaltionStr("SerialPortOpen"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("BeforeFwUpInfo"))));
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
                OnModal(form, dialog => dialog.Close());
                ((ToolStripMenuItem)Item(form, "toolStripMenuItem4")).PerformClick();
                OpenPort(form, "/tmp/ttyDRARAVAN");
                ((ToolStripMenuItem)Item(form, "toolStripMenuItem3")).PerformClick();
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                ((ToolStripButton)Item(form, "tsbtnEnterConfigState")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains("RX: OK")));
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
                OpenPort(form, "/tmp/ttyDRARAVAN-missing");
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"))));
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.NotEqual(ConnectType.Serial, ConnectConfig.Instance.Type);
            }
        }
    }
}
