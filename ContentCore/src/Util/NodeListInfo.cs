namespace ContentCore.Util
{
    /// <summary>
    /// 节点信息展示类
    /// </summary>
    public class NodeListInfo
    {
        /// <summary>
        /// 节点序号
        /// </summary>
        public string NodeIndex { get; set; }

        /// <summary>
        /// 节点设备名称
        /// </summary>
        public string NodeID { get; set; }

        /// <summary>
        /// 节点设备备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 节点设备通道
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// 节点设备在线状态
        /// </summary>
        public string OnlineStatus { get; set; }

        /// <summary>
        /// 节点设备单次通讯持续时间
        /// </summary>
        public string CommuTime { get; set; }

        /// <summary>
        /// 节点设备最近一次收到的数据数量
        /// </summary>
        public string RcvNum { get; set; }

        /// <summary>
        /// 节点设备射频收发信号强度指示(RSSI)
        /// </summary>
        public string Rssi { get; set; }

        /// <summary>
        /// 节点设备射频收发信号干扰比(SNR)
        /// </summary>
        public string Snr { get; set; }
        /// <summary>
        /// 节点设备上次连接时间
        /// </summary>
        public string OnlineTime { get; set; }
        /// <summary>
        /// 节点设备上次离线时间
        /// </summary>
        public string OfflineTime { get; set; }

        /// <summary>
        /// 节点设备离线次数
        /// </summary>
        public string OfflineNum { get; set; }
    }
}
