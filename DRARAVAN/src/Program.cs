/*
 * Starts the Windows Forms application. It first reads the configured default language into the
 * shared culture and applies it to the UI thread. It then builds one event aggregator and hands it
 * to the logger, which in turn is passed to the UDP device manager, and gives all of these plus
 * the broadcast manager to the main form, which runs the message loop. Exceptions thrown during
 * startup or escaping the loop are shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using Prism.Events;
using ContentCore.Communication;
using DRARAVAN.Utils;

namespace DRARAVAN
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        [HandleProcessCorruptedStateExceptions]
        static void Main()
        {
            try
            {
                // Must run before any form is created so resource lookups use this culture; a
                // missing or unrecognised ClDefaultLanguage makes the CultureInfo constructor
                // throw, which the catch below reports.
                Localization.Language.AppCultureInfo = new System.Globalization.CultureInfo(Localization.Language.GetAppConfig("ClDefaultLanguage"));
                System.Threading.Thread.CurrentThread.CurrentCulture = Localization.Language.AppCultureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = Localization.Language.AppCultureInfo;
                // getLanName reads AppCultureInfo, so this has to follow the assignment above.
                Localization.LanguageManager.LanguageName = Localization.Language.getLanName();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The aggregator reaches the form both directly and through the logger.
                EventAggregator eventAggregator = new EventAggregator();
                LogHelper logHelper = new LogHelper(eventAggregator);
                UdpSocketDeviceManager udpManager = new UdpSocketDeviceManager(logHelper);
                BroadcastManager broadcastManager = new BroadcastManager();

                Application.Run(new FrmMain(eventAggregator, logHelper, broadcastManager, udpManager));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
