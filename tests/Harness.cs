// Test helpers: build the main window as Program.Main wires it, find its controls, pump the UI while waiting.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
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
        static Harness()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>The window with the same parts that Program.Main hands it.</summary>
        public static FrmMain NewMain()
        {
            // a window disposed by an earlier test never ran FormClosing: close what it left open
            UdpSocketDeviceManager.LisConnectors?.ForEach(c => ((IDisposable)c).Dispose());
            CommandSender.Instance.Close();
            FrmMain.queryFlag = FrmMain.setFlag = false;
            ContentCore.Models.ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.Unknown;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Language.AppCultureInfo = new CultureInfo(Language.GetAppConfig("ClDefaultLanguage"));
            Thread.CurrentThread.CurrentUICulture = Language.AppCultureInfo;
            LanguageManager.LanguageName = Language.getLanName();
            EventAggregator eventAggregator = new EventAggregator();
            LogHelper logHelper = new LogHelper(eventAggregator);
            FrmMain form = new FrmMain(eventAggregator, logHelper, new BroadcastManager(), new UdpSocketDeviceManager(logHelper));
            form.Show();
            Pump(200);
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static ToolStripItem Item(Form form, string name)
        {
            return All(Find<ToolStrip>(form, "toolStrip1").Items).Single(i => i.Name == name);
        }

        static System.Collections.Generic.IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        public static string Log(Form form) => Find<RichTextBox>(form, "rtb_Log").Text;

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
            return condition();
        }

        /// <summary>The window in network mode with the simulator found by a search and picked.</summary>
        public static FrmMain PickedMain()
        {
            FrmMain form = NewMain();
            ((ToolStripMenuItem)Item(form, "网络连接ToolStripMenuItem")).PerformClick();
            ((ToolStripSplitButton)Item(form, "toolBtnNetStastus")).PerformButtonClick();
            DataGridView devices = Find<DataGridView>(form, "dgv_devices");
            if (!WaitFor(() => devices.Rows.Count > 0) || !WaitFor(() => !(bool)typeof(FrmMain).GetField("isSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)))
            {
                throw new InvalidOperationException("no device found");
            }
            ClickCell(devices, 0, 0);
            return form;
        }

        public static bool Reads(FrmMain form)
        {
            Find<TextBox>(form, "txtNODEID").Text = "";
            ((ToolStripButton)Item(form, "tsbtnReadParam")).PerformClick();
            return WaitFor(() => Find<TextBox>(form, "txtNODEID").Text != "" && !FrmMain.queryFlag, 30000);
        }

        /// <summary>Puts the simulator back to its factory values (AT+CLEAR), whatever a failed test left behind.</summary>
        public static void ResetDevice()
        {
            using (System.Net.Sockets.UdpClient udp = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0)))
            {
                udp.Client.ReceiveTimeout = 3000;
                byte[] clear = System.Text.Encoding.ASCII.GetBytes("AT+CLEAR\r\n");
                udp.Send(clear, clear.Length, new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, NetConnectForm.BroadcastPort));
                System.Net.IPEndPoint from = null;
                udp.Receive(ref from);
            }
        }

        /// <summary>Acts on the next modal window (message box or dialog) once it shows.</summary>
        public static void OnModal(Form owner, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Visible && f.Modal);
                if (modal != null)
                {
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
            grid.CurrentCell = grid[column, row];
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }
    }
}
