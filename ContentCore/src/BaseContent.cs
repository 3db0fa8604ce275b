/*
 * Windows Forms user control base class whose virtual methods all have empty bodies, so a derived
 * control overrides only the actions it supports and any other call does nothing.
 */
using System.Windows.Forms;

namespace ContentCore
{
    public class BaseContent : UserControl
    {
        /// <summary>
        /// Static, so one value is shared by every instance and subclass; starts false.
        /// </summary>
        public static bool SendManua = false;
        public static bool IsConfigStatus = false;
        public BaseContent()
        {

        }

        /// <summary>
        /// Callers may omit hex, which then defaults to false.
        /// </summary>
        public virtual void SendFromUI(string msg, bool hex = false)
        {

        }

        public virtual void ExportParams(string path)
        {

        }

        public virtual void ImportParams(string path)
        {

        }

        public virtual void QueryParam()
        {

        }

        public virtual void SetParam()
        {

        }

        public virtual void ReportOpen()
        {

        }
        public virtual void OpenPort()
        {

        }

        public virtual void ClosePort()
        {

        }

        public virtual void ConnectNet()
        {

        }

        public virtual void CloseNet()
        {

        }

        public virtual void SearchDevice()
        {
        }

        public virtual void OpenSearchInterface(bool isShow)
        {
        }
    }
}
