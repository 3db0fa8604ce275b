/*
 * Partial of the main form that keeps process-wide static state: a local port defaulting to 5000,
 * mode flags, one shared parameter protocol object and two int-keyed string dictionaries for
 * heartbeat and registration data.
 */
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using Newtonsoft.Json;
using Prism.Events;
using System.Collections.Generic;
using System.Windows.Forms;
using UserControls;
using DRARAVAN.Models;
using DRARAVAN.Utils;


namespace DRARAVAN
{
    public partial class FrmMain : Form
    {
        public static int LocalPort = 5000;
        public static bool SendManua = false;//是否手动发送指令

        public static bool IsConfigStatus = false;//是否保存参数状态
        public static bool queryFlag = false;//查询标志位
        public static bool setFlag = false;//设置参数标志位

        public static NetSetProtocol netSetProtocol = new NetSetProtocol();//参数协议对像

        /// <summary>
        /// Being static, these dictionaries are shared by every FrmMain instance and live for the
        /// whole process.
        /// </summary>
        public static Dictionary<int, string> DicHeartDt = new Dictionary<int, string>();//心跳包数据
        public static Dictionary<int, string> DicRegistDt = new Dictionary<int, string>();//注册包数据
    }
}
