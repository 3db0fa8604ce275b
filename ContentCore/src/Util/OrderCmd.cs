/*
 * Builds AT command bytes in three shapes, each ending in CR LF: query "AT+CMD?", set
 * "AT+CMD=value" and execute "AT+CMD". It also parses replies into NetRcv. The Add methods put
 * ready-built SendOrder entries on one static queue, so every OrderCmd instance appends to the
 * same list. Both parsers treat a null buffer as a timeout and return the reply text on failure.
 */
using ContentCore.Models;
using System.Collections.Generic;
using System.Text;

namespace ContentCore.Util
{
    /// <summary>
    /// 待发送的串口指令
    /// </summary>
    public class SendOrder
    {
        public Cmd cmd { get; set; }
        public orderType type { get; set; }
        /// <summary>
        /// 设置值，查询列表时为"页,条数"
        /// </summary>
        public string param { get; set; }
        /// <summary>
        /// The exact bytes to write for this order, built when it is queued.
        /// </summary>
        public byte[] data { get; set; }
    }

    /// <summary>
    /// AT指令的组包与解析：查询AT+CMD?，设置AT+CMD=值，执行AT+CMD
    /// </summary>
    public class OrderCmd
    {
        /// <summary>
        /// 串口指令队列，由FrmMain的tmrSendTimer逐条发送
        /// </summary>
        public static List<SendOrder> lisSendOrders = new List<SendOrder>();

        public byte[] NetQuery(Cmd cmd)
        {
            return Encoding.UTF8.GetBytes(string.Format("AT+{0}?\r\n", cmd));
        }

        public byte[] NetSet(Cmd cmd, string value)
        {
            return Encoding.UTF8.GetBytes(string.Format("AT+{0}={1}\r\n", cmd, value));
        }

        public byte[] NetSetBtn(Cmd cmd)
        {
            return Encoding.UTF8.GetBytes(string.Format("AT+{0}\r\n", cmd));
        }

        /// <summary>
        /// 加入查询指令；page为"页,条数"时查询列表的一页
        /// </summary>
        public void AddQuery(Cmd cmd, string page = null)
        {
            // A page such as "2,10" turns the query into "AT+CMD=2,10\r\n". Without a page, the
            // plain "AT+CMD?\r\n" form is used. Both are typed as QueryOrder.
            lisSendOrders.Add(new SendOrder { cmd = cmd, type = orderType.QueryOrder, param = page, data = page == null ? NetQuery(cmd) : NetSet(cmd, page) });
        }

        /// <summary>
        /// 加入设置指令
        /// </summary>
        public void AddSave(Cmd cmd, string value)
        {
            lisSendOrders.Add(new SendOrder { cmd = cmd, type = orderType.SaveOrder, param = value, data = NetSet(cmd, value) });
        }

        /// <summary>
        /// 加入执行指令(如保存)
        /// </summary>
        public void AddSaveS(Cmd cmd)
        {
            // Execute orders carry no param.
            lisSendOrders.Add(new SendOrder { cmd = cmd, type = orderType.SaveOrder, data = NetSetBtn(cmd) });
        }

        /// <summary>
        /// 解析查询回复"+CMD:值\r\nOK\r\n"，多行值以\r\n分隔
        /// </summary>
        public NetRcv ParseQueryRcvData(byte[] buffer, Cmd cmd)
        {
            if (buffer == null)
            {
                return new NetRcv { orderStatus = orderStatus.TimeOut };
            }
            string text = Encoding.UTF8.GetString(buffer);
            string head = string.Format("+{0}:", cmd);
            // If cmd formats as GETTPDO and the reply is "+GETTPDO:3\r\nOK\r\n", then head is
            // "+GETTPDO:", and the text between head and the last OK is "3\r\n".
            int start = text.IndexOf(head);
            int end = text.LastIndexOf("OK\r\n");
            // A missing head, or an OK that comes before the head, gives osFailure with the raw
            // text.
            if (start < 0 || end < start)
            {
                return new NetRcv { orderStatus = orderStatus.osFailure, paramData = text };
            }
            start += head.Length;
            // TrimEnd removes only the line break before OK, so multi-line values keep their inner
            // "\r\n" separators.
            return new NetRcv { orderStatus = orderStatus.OK, paramData = text.Substring(start, end - start).TrimEnd('\r', '\n') };
        }

        /// <summary>
        /// 解析设置回复：OK为成功，其它(如+ERR:2)为失败
        /// </summary>
        public NetRcv ParseSetRcvData(byte[] buffer)
        {
            if (buffer == null)
            {
                // A set timeout uses TimeOutFailure, not the TimeOut status that the query parser
                // returns.
                return new NetRcv { orderStatus = orderStatus.TimeOutFailure };
            }
            string text = Encoding.UTF8.GetString(buffer);
            // Success needs "OK\r\n" anywhere in the text, not only at the end.
            return new NetRcv { orderStatus = text.Contains("OK\r\n") ? orderStatus.Success : orderStatus.osFailure, paramData = text };
        }
    }
}
