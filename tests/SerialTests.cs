// Jobs 6, 7, 11-13 and 15 over the serial line (socat pty pair) against the simulator.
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

        [Fact]
        public void SerialPortOpensReadsSetsAndClosesForTheUpgrade()
        {
            using (FrmMain form = NewMain())
            {
                OpenPort(form, "/tmp/ttyDRARAVAN");
                Assert.Equal(LanguageManager.Instance.getLocaltionStr("SerialPortClose"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.Equal(ConnectType.Serial, ConnectConfig.Instance.Type);
                Assert.True(Item(form, "tsbtnEnterConfigState").Enabled);

                // data mode: the device does not answer until configuration mode is entered
                ((ToolStripButton)Item(form, "tsbtnReadParam")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("Timeout_INFO")), 10000));
                Assert.False(FrmMain.queryFlag);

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
                Assert.False(FrmMain.setFlag);
                Find<TextBox>(form, "txtNODEID").Text = "1";
                ((ToolStripButton)Item(form, "tsSetParam")).PerformClick();
                Assert.True(WaitFor(() => !FrmMain.setFlag, 20000));

                Find<RichTextBox>(form, "rtb_Send").Text = "AT+MAC?";
                Find<Button>(form, "btnSend").PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains("RX: +MAC:D4AD20A1B2C3")));

                ((ToolStripButton)Item(form, "tsbtnExitConfigState")).PerformClick();
                Pump(500);

                Answer(form, DialogResult.OK);
                ((ToolStripButton)Item(form, "tsbtnFwUP")).PerformClick();
                Assert.False(CommandSender.Instance.IsOpen);
                Assert.Equal(LanguageManager.Instance.getLocaltionStr("SerialPortOpen"), Item(form, "toolBtnSerialPortStatus").Text);
                Assert.True(WaitFor(() => Log(form).Contains(LanguageManager.Instance.getLocaltionStr("BeforeFwUpInfo"))));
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
