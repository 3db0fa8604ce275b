// Test helpers: build the main window as Program.Main wires it, find its controls, pump the UI while waiting.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Communication;
using DRARAVAN;
using DRARAVAN.Utils;
using Localization;
using Prism.Events;

namespace Tests
{
    static class Harness
    {
        /// <summary>
        /// Relative paths used by the tests, such as config/config.json, resolve against the test
        /// binaries' folder, because the first use of any helper sets the current directory there.
        /// </summary>
        static Harness()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>The window with the same parts that Program.Main hands it.</summary>
        public static FrmMain NewMain()
        {
            // a window disposed by an earlier test never ran FormClosing: close what it left open
            UdpSocketDeviceManager.LisConnectors?.ForEach(c => ((IDisposable)c).Dispose());
            // Clears static state that outlives a window: the shared command sender, the query and
            // set flags, and the connection type, so each test starts from the same point.
            CommandSender.Instance.Close();
            FrmMain.queryFlag = FrmMain.setFlag = false;
            ContentCore.Models.ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.Unknown;
            // This is set before the logger and window are built, so UIThread subscriptions made
            // while they are built post through the WinForms loop that Pump and WaitFor drive.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Repeats the language setup: the culture comes from the ClDefaultLanguage app
            // setting, and LanguageManager then gets its name, so Text() returns the strings the
            // window shows.
            Language.AppCultureInfo = new CultureInfo(Language.GetAppConfig("ClDefaultLanguage"));
            Thread.CurrentThread.CurrentUICulture = Language.AppCultureInfo;
            LanguageManager.LanguageName = Language.getLanName();
            // The logger and the window get the same aggregator instance; a second instance would
            // keep its own dictionary of events, so a publish on one would not reach subscribers
            // of the other.
            EventAggregator eventAggregator = new EventAggregator();
            LogHelper logHelper = new LogHelper(eventAggregator);
            FrmMain form = new FrmMain(eventAggregator, logHelper, new BroadcastManager(), new UdpSocketDeviceManager(logHelper));
            form.Show();
            // Lets the shown window process its startup messages for 200 ms before a test touches
            // it.
            Pump(200);
            return form;
        }

        public const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private instance field by name; a wrong name throws NullReferenceException,
        /// since GetField then returns null.
        /// </summary>
        public static object Field(object target, string name) => target.GetType().GetField(name, Hidden).GetValue(target);

        /// <summary>
        /// Searches child controls at any depth; Single throws when no control, or more than one,
        /// has the name.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static ToolStripItem Item(Form form, string name)
        {
            // Searches the whole toolbar, including entries nested in drop-down and split buttons.
            return All(Find<ToolStrip>(form, "toolStrip1").Items).Single(i => i.Name == name);
        }

        /// <summary>
        /// Flattens depth-first, each item followed by the items of its drop-down.
        /// </summary>
        static System.Collections.Generic.IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        public static string Log(Form form) => Find<RichTextBox>(form, "rtb_Log").Text;

        /// <summary>How many log lines hold the text.</summary>
        public static int Lines(Form form, string text) => Log(form).Split('\n').Count(l => l.Contains(text));

        /// <summary>
        /// Polls the log text and returns true as soon as it holds the text, or false after ms
        /// milliseconds (15 s by default).
        /// </summary>
        public static bool Logs(Form form, string text, int ms = 15000) => WaitFor(() => Log(form).Contains(text), ms);

        public static string Text(string key) => LanguageManager.Instance.getLocaltionStr(key);

        /// <summary>
        /// Unlike Thread.Sleep, this keeps the message loop running by calling DoEvents every 5 ms
        /// until the time is up, so posted calls and timers still run.
        /// </summary>
        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            // A last check after the deadline, so a condition that became true during the final
            // sleep still counts.
            return condition();
        }

        /// <summary>The window in network mode with the simulator found by a search and picked.</summary>
        public static FrmMain PickedMain()
        {
            FrmMain form = NewMain();
            Item(form, "网络连接ToolStripMenuItem").PerformClick();
            ((ToolStripSplitButton)Item(form, "toolBtnNetStastus")).PerformButtonClick();
            DataGridView devices = Find<DataGridView>(form, "dgv_devices");
            // Waits first for a row in the device grid, then for the private isSearch flag to
            // drop, so the pick does not land while the search is still running; each wait allows
            // 15 s.
            if (!WaitFor(() => devices.Rows.Count > 0) || !WaitFor(() => !(bool)Field(form, "isSearch")))
            {
                throw new InvalidOperationException("no device found");
            }
            // A click on the first cell of the first row picks that device.
            ClickCell(devices, 0, 0);
            return form;
        }

        public static bool Reads(FrmMain form)
        {
            // The node box is emptied first so that a value left from before cannot pass for a
            // fresh read; the wait needs a new value and a cleared queryFlag, within 30 s.
            Find<TextBox>(form, "txtNODEID").Text = "";
            Item(form, "tsbtnReadParam").PerformClick();
            return WaitFor(() => Find<TextBox>(form, "txtNODEID").Text != "" && !FrmMain.queryFlag, 30000);
        }

        /// <summary>The simulator back to factory values (AT+CLEAR), whatever a failed test left.</summary>
        public static void ResetDevice()
        {
            // Sends from an ephemeral loopback port and waits up to 3 s for the reply; a timeout
            // throws SocketException, so a test fails instead of running against old values.
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udp.Client.ReceiveTimeout = 3000;
                // 10 is the byte length of "AT+CLEAR\r\n".
                udp.Send(Encoding.ASCII.GetBytes("AT+CLEAR\r\n"), 10, new IPEndPoint(IPAddress.Loopback, NetConnectForm.BroadcastPort));
                IPEndPoint from = null;
                udp.Receive(ref from);
            }
        }

        /// <summary>Acts on the next modal window (message box or dialog) once it shows.</summary>
        public static void OnModal(Form owner, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while a modal window
            // runs its own loop; every 100 ms it looks for a visible modal form other than owner.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Visible && f.Modal);
                if (modal != null)
                {
                    // Stopped before act runs, so the action is applied to one modal window only.
                    timer.Stop();
                    act(modal);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the given result.</summary>
        public static void Answer(Form owner, DialogResult result) => OnModal(owner, f => f.DialogResult = result);

        /// <summary>Raises a grid's CellMouseUp as a click on that cell does.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            // Sets CurrentCell first, then calls the protected OnCellMouseUp and OnCellClick
            // through reflection, so handlers on either event run as they would on a left click in
            // that cell.
            grid.CurrentCell = grid[column, row];
            typeof(DataGridView).GetMethod("OnCellMouseUp", Hidden)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            typeof(DataGridView).GetMethod("OnCellClick", Hidden)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }
    }
}
