// Jobs 1-5 and 16: start, log panel, language, help, connection mode, input checks.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Models;
using DRARAVAN;
using Localization;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ProgramMainOpensTheLaidOutWindowAndEndsWhenItCloses()
        {
            Thread main = new Thread(() => typeof(FrmMain).Assembly.GetType("DRARAVAN.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Assert.True(WaitFor(() => Application.OpenForms.OfType<FrmMain>().Any(f => f.IsHandleCreated)));
            FrmMain form = Application.OpenForms.OfType<FrmMain>().First();
            string readText = null;
            form.Invoke(new Action(() => readText = Item(form, "tsbtnReadParam").Text));
            Assert.Equal(LanguageManager.LanguageName == "en-US" ? "Read" : "读取参数", readText);
            Assert.True(WaitFor(() => (string)form.Invoke(new Func<string>(() => Log(form))) != ""));
            form.Invoke(new Action(form.Close));
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void LogPanelShowsTracesClearsAndExports()
        {
            using (FrmMain form = NewMain())
            {
                ContentCore.Abstracts.ISimpleLogger logger = (ContentCore.Abstracts.ISimpleLogger)typeof(FrmMain).GetField("logger", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                logger.Trace("hello device", ContentCore.Events.TraceType.TX);
                Assert.True(WaitFor(() => Log(form).Contains("TX: hello device")));
                string path = Path.GetTempFileName();
                form.ExportLog(path);
                Assert.Contains("TX: hello device", File.ReadAllText(path));
                Find<RichTextBox>(form, "rtb_Log").ContextMenuStrip.Items["清除ToolStripMenuItem"].PerformClick();
                Assert.True(WaitFor(() => Log(form) == ""));
            }
        }

        [Fact]
        public void LanguageSwitchIsShownAndKeptForTheNextStart()
        {
            using (FrmMain form = NewMain())
            {
                ((ToolStripMenuItem)Item(form, "toolStripEN")).PerformClick();
                Assert.Equal("en-US", LanguageManager.LanguageName);
                Assert.NotEqual("读取参数", Item(form, "tsbtnReadParam").Text);
                Assert.Contains("value=\"en-US\"", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                Assert.Contains("en-US", File.ReadAllText(Path.Combine("config", "config.json")));
                ((ToolStripMenuItem)Item(form, "toolStripZhCn")).PerformClick();
                Assert.Contains("value=\"zh-CN\"", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                Assert.Equal("读取参数", Item(form, "tsbtnReadParam").Text);
            }
        }

        [Fact]
        public void HelpManualThatCannotOpenIsLogged()
        {
            using (FrmMain form = NewMain())
            {
                ((ToolStripMenuItem)Item(form, "toolStripMenuInstruction")).PerformClick();
                Assert.True(WaitFor(() => Log(form).Contains("Instruction.pdf")));
            }
        }

        [Fact]
        public void ConnectionModeShowsOnlyItsOwnStatusButton()
        {
            using (FrmMain form = NewMain())
            {
                ((ToolStripMenuItem)Item(form, "toolStripMenuItem3")).PerformClick();
                Assert.True(Item(form, "toolBtnSerialPortStatus").Visible);
                Assert.False(Item(form, "toolBtnNetStastus").Visible);
                ((ToolStripMenuItem)Item(form, "网络连接ToolStripMenuItem")).PerformClick();
                Assert.False(Item(form, "toolBtnSerialPortStatus").Visible);
                Assert.True(Item(form, "toolBtnNetStastus").Visible);
            }
        }

        static bool Validates(FrmMain form, string box, string text)
        {
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            CancelEventArgs e = new CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { e });
            return !e.Cancel;
        }

        [Fact]
        public void InputChecksRefuseOutOfRangeValuesWithTheirMessage()
        {
            using (FrmMain form = NewMain())
            {
                Assert.False(Validates(form, "txtNODEID", "200"));
                Assert.True(WaitFor(() => Log(form).Contains("1~127")));
                Assert.True(Validates(form, "txtNODEID", "5"));
                Assert.False(Validates(form, "txtRemotPort", "70000"));
                Assert.True(Validates(form, "txtRemotPort", "502"));
                Assert.False(Validates(form, "txtSubnetMask", "255.0.255.0"));
                Assert.True(Validates(form, "txtSubnetMask", "255.255.255.0"));
                Assert.False(Validates(form, "txtServerIp", "300.1.1.1"));
                Assert.False(Validates(form, "txtBS2", "9"));
                Assert.True(Validates(form, "txtBS2", "8"));
            }
        }

        [Fact]
        public void ComboAndRadioRulesEnableTheirFields()
        {
            using (FrmMain form = NewMain())
            {
                ComboBox ipType = Find<ComboBox>(form, "cmbIPAddrType");
                ipType.SelectedIndex = 0;
                Assert.False(Find<TextBox>(form, "txtStaticIP").Enabled);
                ipType.SelectedIndex = 1;
                Assert.True(Find<TextBox>(form, "txtStaticIP").Enabled);
                Find<TabControl>(form, "tabConn").SelectedIndex = 2;
                Pump(100);
                Find<ComboBox>(form, "cmbMDBSMOD").SelectedIndex = 1;
                Assert.True(Find<Panel>(form, "pnlTCP").Visible);
                Find<ComboBox>(form, "cmbMDBSMOD").SelectedIndex = 0;
                Assert.False(Find<Panel>(form, "pnlTCP").Visible);
                Find<RadioButton>(form, "rbCANBaudcustomize").Checked = true;
                Assert.False(Find<ComboBox>(form, "cmbCANBaud").Enabled);
                Assert.True(Find<Panel>(form, "pnlCANBAUD").Enabled);
                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<TextBox>(form, "txtStaticIP"), new object[] { letter });
                Assert.True(letter.Handled);
            }
        }
    }
}
