// Jobs 1-5 and 16: start, log panel, language, help, connection mode, input checks.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Models;
using DRARAVAN;
using Localization;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Runs Program.Main in an application domain of its own (Mono reads appSettings once a process).</summary>
    public class ProgramRunner : MarshalByRefObject
    {
        /// <summary>The read button's text once the window logs its start, or the text of a message shown instead; null when neither opened or it did not close.</summary>
        public string Start()
        {
            // Main is not public, so it is found and invoked through reflection on its own STA
            // thread, which WinForms needs; this thread only watches.
            Thread main = new Thread(() => typeof(FrmMain).Assembly.GetType("DRARAVAN.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = null;
            // The first form with a handle counts once it is the main window with a non-empty log,
            // or any other form, which is taken as the message shown instead; Invoke runs each
            // read on that form's thread.
            if (!WaitFor(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated)) != null
                && (string)form.Invoke(new Func<string>(() => form is FrmMain ? Log(form) : "message")) != ""))
            {
                return null;
            }
            // For a form other than the main window, the text comes from its private msgbox_text
            // field.
            string read = (string)form.Invoke(new Func<string>(() => form is FrmMain ? Item(form, "tsbtnReadParam").Text : (string)Field(form, "msgbox_text")));
            // Closing the form must end Main's message loop; if the thread has not ended within 10
            // s, the result is null.
            form.Invoke(new Action(form.Close));
            return main.Join(10000) ? read : null;
        }
    }

    public class MainWindowTests
    {
        /// <summary>What ProgramRunner.Start sees when the program starts with this language setting.</summary>
        static string StartIn(string language)
        {
            string config = Path.GetTempFileName();
            // A temp copy of the test's config with every "zh-CN" replaced, so the new domain
            // starts in another language while the test's own config stays untouched.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("zh-CN", language));
            // The same base folder lets the program's assembly and its files load as they do in
            // the test domain.
            AppDomain domain = AppDomain.CreateDomain("DRARAVAN", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // ProgramRunner derives from MarshalByRefObject, so Start runs inside the new
                // domain and only the string comes back.
                return ((ProgramRunner)domain.CreateInstanceAndUnwrap(typeof(ProgramRunner).Assembly.FullName, typeof(ProgramRunner).FullName)).Start();
            }
            finally
            {
                // Done in finally, so a failed start still unloads the domain and removes the temp
                // config.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        [Fact]
        public void ProgramMainOpensTheWindowInTheConfiguredLanguageAndEndsWhenItCloses()
        {
            // Under en-US the read button must show the English text.
            Assert.Equal("Read", StartIn("en-US"));
            // a language that is no culture: the start says why instead of ending silently
            Assert.Contains("xx-BAD", StartIn("xx-BAD"));
        }

        [Fact]
        public void LogPanelShowsTracesClearsAndExports()
        {
            using (FrmMain form = NewMain())
            {
                // The window's private logger; a TX trace must show in the panel as "TX: "
                // followed by the text.
                var logger = (ContentCore.Abstracts.ISimpleLogger)Field(form, "logger");
                logger.Trace("hello device", ContentCore.Events.TraceType.TX);
                Assert.True(Logs(form, "TX: hello device"));
                string path = Path.GetTempFileName();
                // The exported file must hold the same trace as the panel.
                form.ExportLog(path);
                Assert.Contains("TX: hello device", File.ReadAllText(path));
                // The log box's context menu entry must empty it; WaitFor allows for a clear that
                // lands after the click returns.
                Find<RichTextBox>(form, "rtb_Log").ContextMenuStrip.Items["清除ToolStripMenuItem"].PerformClick();
                Assert.True(WaitFor(() => Log(form) == ""));
            }
        }

        [Fact]
        public void LanguageSwitchIsShownAndKeptForTheNextStart()
        {
            // config/config.json is kept and written back in finally, and ClDefaultLanguage is
            // reset to zh-CN, so the switch does not carry into later tests or starts.
            string configJson = File.ReadAllText(Path.Combine("config", "config.json"));
            try
            {
                using (FrmMain form = NewMain())
                {
                    Item(form, "toolStripEN").PerformClick();
                    Assert.Equal("en-US", LanguageManager.LanguageName);
                    Assert.Equal("Read", Item(form, "tsbtnReadParam").Text);
                    // The switch must be saved both in the app config's appSettings and in
                    // config/config.json.
                    Assert.Contains("value=\"en-US\"", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                    Assert.Contains("en-US", File.ReadAllText(Path.Combine("config", "config.json")));
                    Item(form, "toolStripZhCn").PerformClick();
                    Assert.Contains("value=\"zh-CN\"", File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
                    // Switching back must restore the Chinese button text as well as the saved
                    // setting.
                    Assert.Equal("读取参数", Item(form, "tsbtnReadParam").Text);
                }
            }
            finally
            {
                Language.SetAppConfig("ClDefaultLanguage", "zh-CN");
                File.WriteAllText(Path.Combine("config", "config.json"), configJson);
            }
        }

        [Fact]
        public void HelpHandsTheWebPageAndTheShippedManualToTheShell()
        {
            using (FrmMain form = NewMain())
            {
                Item(form, "toolStripMenuWeb").PerformClick();
                Assert.True(Logs(form, "http://" + ContentCore.Communication.NetConnectForm.KeyWords));
                Item(form, "toolStripMenuInstruction").PerformClick();
                // Mono's shell opens nothing: the log names what it was handed, in the runner's start folder
                Assert.True(Logs(form, "Instruction.pdf"));
                // The handed path is taken from the log after "] ". It must start with
                // Application.StartupPath, and with that prefix swapped for the test folder it
                // must name a file that exists.
                string handed = Regex.Match(Log(form), @"\] (.*Instruction\.pdf)").Groups[1].Value;
                Assert.StartsWith(Application.StartupPath, handed);
                Assert.True(File.Exists(AppDomain.CurrentDomain.BaseDirectory + handed.Substring(Application.StartupPath.Length)));
            }
        }

        [Fact]
        public void ConnectionModeShowsOnlyItsOwnStatusButton()
        {
            using (FrmMain form = NewMain())
            {
                // toolStripMenuItem3 is the entry that must bring up the serial status button and
                // hide the network one.
                Item(form, "toolStripMenuItem3").PerformClick();
                Assert.True(Item(form, "toolBtnSerialPortStatus").Visible);
                Assert.False(Item(form, "toolBtnNetStastus").Visible);
                Item(form, "网络连接ToolStripMenuItem").PerformClick();
                Assert.False(Item(form, "toolBtnSerialPortStatus").Visible);
                Assert.True(Item(form, "toolBtnNetStastus").Visible);
            }
        }

        /// <summary>
        /// Calls the protected OnValidating through reflection with a fresh CancelEventArgs; the
        /// box's Validating handlers refuse a value by setting Cancel, so true means the value
        /// passed.
        /// </summary>
        static bool Validates(FrmMain form, string box, string text)
        {
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            CancelEventArgs e = new CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", Hidden).Invoke(textBox, new object[] { e });
            return !e.Cancel;
        }

        [Fact]
        public void InputChecksRefuseOutOfRangeValuesWithTheirMessage()
        {
            using (FrmMain form = NewMain())
            {
                // 200 is outside the 1 to 127 node range, and the refusal must log that range.
                Assert.False(Validates(form, "txtNODEID", "200"));
                Assert.True(Logs(form, "1~127"));
                Assert.True(Validates(form, "txtNODEID", "5"));
                Assert.False(Validates(form, "txtSubnetMask", "255.0.255.0"));
                Assert.True(Validates(form, "txtSubnetMask", "255.255.255.0"));
                // 300 does not fit an IPv4 octet.
                Assert.False(Validates(form, "txtServerIp", "300.1.1.1"));
                Assert.True(Validates(form, "txtServerIp", "192.168.0.201"));
            }
        }

        [Fact]
        public void ComboAndRadioRulesEnableTheirFields()
        {
            using (FrmMain form = NewMain())
            {
                ComboBox ipType = Find<ComboBox>(form, "cmbIPAddrType");
                // Index 0 of cmbIPAddrType must disable the static IP box and index 1 must enable
                // it.
                ipType.SelectedIndex = 0;
                Assert.False(Find<TextBox>(form, "txtStaticIP").Enabled);
                ipType.SelectedIndex = 1;
                Assert.True(Find<TextBox>(form, "txtStaticIP").Enabled);
                // Opens the third tab and pumps for 100 ms before working the controls on it.
                Find<TabControl>(form, "tabConn").SelectedIndex = 2;
                Pump(100);
                // Index 1 of cmbMDBSMOD must show pnlTCP and index 0 must hide it.
                Find<ComboBox>(form, "cmbMDBSMOD").SelectedIndex = 1;
                Assert.True(Find<Panel>(form, "pnlTCP").Visible);
                Find<ComboBox>(form, "cmbMDBSMOD").SelectedIndex = 0;
                Assert.False(Find<Panel>(form, "pnlTCP").Visible);
                // The custom baud radio must disable the fixed baud list and enable the timing
                // panel.
                Find<RadioButton>(form, "rbCANBaudcustomize").Checked = true;
                Assert.False(Find<ComboBox>(form, "cmbCANBaud").Enabled);
                Assert.True(Find<Panel>(form, "pnlCANBAUD").Enabled);
                // KeyPress is raised through reflection: the static IP box must swallow a letter
                // (Handled true) and let a digit through.
                foreach (char key in new[] { 'a', '5' })
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    typeof(Control).GetMethod("OnKeyPress", Hidden).Invoke(Find<TextBox>(form, "txtStaticIP"), new object[] { press });
                    Assert.Equal(key == 'a', press.Handled);
                }
            }
        }
    }
}
