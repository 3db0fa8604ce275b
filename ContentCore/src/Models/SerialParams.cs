namespace ContentCore.Models
{
    public struct SerialParams
    {
        /// <summary>
        /// 波特率
        /// </summary>
        public byte[] ulBaudRate;

        /// <summary>
        /// 数据位
        /// </summary>
        public byte ucDataSize;

        /// <summary>
        /// 校验位
        /// </summary>
        public byte ucParity;

        /// <summary>
        /// 停止位
        /// </summary>
        public byte ucStopBits;

        /// <summary>
        /// 流控
        /// </summary>
        public byte ucFlowControl;

        /// <summary>
        /// Telnet超时设置1（秒）
        /// </summary>
        public byte[] ulTelnetTimeout;//HU

        /// <summary>
        /// Telnet本地端口
        /// </summary>
        public byte[] usTelnetLocalPort;//HU

        /// <summary>
        /// Telnet远程端口
        /// </summary>
        public byte[] usTelnetRemotePort;//HU

        /// <summary>
        /// Telnet服务器URL（用于DDNS及连接服务器）
        /// </summary>
        public byte[] usTelnetURL;//HU

        /// <summary>
        /// Telnet服务器IP地址（采用设置的DNS服务器进行DNS服务，也可解析域名）
        /// </summary>
        public byte[] usTelnetPAddr;//HU

        /// <summary>
        /// 特殊模式选择（0为普通模式，1为Modbus至ModbusTcp协议，在COS工作模式下，波特率高位表示高速模式，>=115200 表示高速模式）
        /// </summary>
        public byte ucFlags;

        /// <summary>
        /// 串口工作模式(透传模式，请求打包模式，Modbus模式)
        /// </summary>
        public byte ucWorkMode;

        /// <summary>
        /// 特殊转换模式选择
        /// </summary>
        public byte HTPucFlags;

        /// <summary>
        /// 模板边缘值设置
        /// </summary>
        public byte tc_number;//HT(未用)

        /// <summary>
        /// 模块数据重启时间（s）
        /// </summary>
        public byte[] Timeout_restart;//HT(未用)

        public byte cos_register_flag;//HT

        public byte ucTimeCount;

        public byte udpatafrom;//HT

        public byte[] uiPackLen;

        public byte[] uiPackTime;
    }
}
