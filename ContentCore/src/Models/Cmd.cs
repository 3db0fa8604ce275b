/*
 * Lists the device command keywords as an enum, each tagged with a DescriptionAttribute whose text
 * can be read through reflection for display. Only MODEL has an explicit value; every other member
 * counts up by one in declaration order, giving 118 members numbered 0 to 117. If these numbers
 * are stored or sent as integers, inserting or reordering a member shifts every later value.
 */
using System.ComponentModel;

namespace ContentCore.Models
{
    /// <summary>
    /// 指令枚举
    /// </summary>
    public enum Cmd
    {
        /// <summary>
        /// Explicitly 0, so the default value of any Cmd variable is MODEL.
        /// </summary>
        [Description("获取设备描述(响应)")]
        MODEL = 0,

        /// <summary>
        /// Implicitly 1; ENTM is 2, Z is 3 and S is 4.
        /// </summary>
        [Description("重启")]
        E,

        [Description("进入Mini配置模式")]
        ENTM,

        [Description("退出并重启")]
        Z,

        /// <summary>
        /// S (4) and SAVE (113) both carry save-related text but are separate values.
        /// </summary>
        [Description("保存")]
        S,

        [Description("保存为默认配置")]
        RELD,

        [Description("恢复出厂设置")]
        CLEAR,

        [Description("版本")]
        VER,

        [Description("MAC地址")]
        MAC,

        [Description("序列号")]
        SN,

        [Description("CAN地址")]
        CAN,

        [Description("CANFD地址")]
        CANFD,

        /// <summary>
        /// CANBAUD (12) and CANBaud (100) differ only by letter case; a case-insensitive Enum.Parse
        /// cannot tell them apart.
        /// </summary>
        [Description("CAN波特率")]
        CANBAUD,

        [Description("CANFD波特率")]
        CANFDBAUD,

        [Description("UART配置(响应)")]
        UART,

        [Description("网络(响应)")]
        WANN,

        [Description("DNS")]
        DNS,

        [Description("数据传输方向")]
        TRDIR,

        [Description("透传模式")]
        TMODE,

        [Description("消息提示方式")]
        MSG,

        [Description("标记选项")]
        MARK,

        [Description("UDPM封包超时时间")]
        UDMHT,

        [Description("CAN打包时间")]
        CANLT,

        /// <summary>
        /// ADDLIST is 24 and DELLIST 25; adjacent add and delete pairs always differ by one here.
        /// </summary>
        [Description("加入白名单")]
        ADDLIST,

        [Description("删除白名单")]
        DELLIST,

        [Description("串口数据封包长度")]
        PACKLEN,

        [Description("SocketA协议类型")]
        SOCK,

        [Description("SocketA服务器IP地址")]
        TCPREIP,

        [Description("SocketA服务器端口")]
        SOCKPORT,

        [Description("SocketA连接超时设置")]
        SOCKSL,

        [Description("SocketA存活探测包")]
        SHORTO,

        [Description("UDP协议过滤功能")]
        UDPFLT,

        [Description("SocketA最大TCP Clink连接数")]
        MAXSK,

        [Description("当达到最大TCP Clink连接限制时关闭新连接")]
        TCPSE,

        [Description("数据重启时间")]
        RCTIM,

        [Description("是否启动注册心跳包")]
        HEARTEN,

        [Description("心跳命令包发送方式")]
        HEARTSND,

        [Description("心跳间隔时间")]
        HEARTTM,

        [Description("心跳包数据内容（ASCII）")]
        HEARTDT,

        [Description("心跳包数据内容(HEX)")]
        HEARTDTHEX,

        [Description("CAN心跳")]
        CANHEART,

        [Description("是否启动注册包")]
        REGEN,

        [Description("上线发送注册包")]
        REGSND,

        [Description("注册包内容(ASCII)")]
        REGDT,

        [Description("注册包内容(HEX)")]
        REGDTHEX,

        [Description("CAN设备选择")]
        CANMODE,

        [Description("CAN打包方式")]
        CANPACK,

        [Description("清除网络数据")]
        CLBUF,

        [Description("多少时间更新管理员IP")]
        RSTIM,

        [Description("工具搜索功能")]
        SEARCH,

        [Description("开启SOCKET_A")]
        SOCKAEN,

        [Description("开启SOCKET_B")]
        SOCKBEN,

        [Description("SocketA连接的令牌完整包")]
        SOCKA,

        [Description("SocketB连接的令牌完整包")]
        SOCKB,

        [Description("SocketB服务器端口")]
        SOCKBPORT,

        [Description("SocketA或B的TCP_Client连接锁定功能")]
        SOCKLK,

        [Description("SocketA或B的TCP_Server连接锁定功能")]
        SOCLBLK,

        [Description("SocketB协议类型")]
        SOCKBSL,

        [Description("SocketB存活探测包")]
        SHORBTO,

        [Description("DNS解析协议")]
        DNSMODE,

        [Description("PING包")]
        PING,

        [Description("是否选择开启DHCP功能")]
        DHCPEN,

        [Description("SocketB服务器IP地址")]
        TCPBREIP,

        [Description("过滤SOCKET_A未指定的网络数据")]
        UDPAFLT,

        [Description("过滤SOCKET_B未指定的网络数据")]
        UDPBFLT,

        [Description("初始化输入通道")]
        CHANNEL,

        [Description("选择主机网络工作模式")]
        NETMOD,

        [Description("Master(主站)从站模式开启")]
        MDBSEN,

        [Description("开启主站期间的主站下发周期")]
        MDBSMOD,

        /// <summary>
        /// The point-table group runs RDSDLIST (62) through DELRVPOINT (73), in read, add, remove
        /// triples.
        /// </summary>
        [Description("Master(主站)点表管理--获取列表")]
        RDSDLIST,

        [Description("Master(主站)点表管理--添加列表")]
        ADDSDLIST,

        [Description("Master(主站)点表管理--移除列表")]
        DELSDLIST,

        [Description("Master(主站)点表管理--获取点表")]
        RDSDPOINT,

        [Description("Master(主站)点表管理--添加点表")]
        ADDSDPOINT,

        [Description("Master(主站)点表管理--移除点表")]
        DELSDPOINT,

        [Description("Master(主站)点表管理--获取采集列表")]
        RDRVLIST,

        [Description("Master(主站)点表管理--添加采集列表")]
        ADDRVLIST,

        [Description("Master(主站)点表管理--移除采集列表")]
        DELRVLIST,

        [Description("Master(主站)点表管理--获取采集点表")]
        RDRVPOINT,

        [Description("Master(主站)点表管理--添加采集点表")]
        ADDRVPOINT,

        [Description("Master(主站)点表管理--移除采集点表")]
        DELRVPOINT,

        [Description("CAN工作模式")]
        CANOPMD,

        [Description("CANOPEN节点ID号")]
        NODEID,

        /// <summary>
        /// The PDO group runs ADDRPDO (76) through RDTPDOPT (93), also in triples.
        /// </summary>
        [Description("添加CANOPEN接收过滤PDO(RPDO)")]
        ADDRPDO,

        [Description("删除CANOPEN接收过滤PDO(RPDO)")]
        DELRPDO,

        [Description("获取CANOPEN接收过滤PDO(RPDO)列表")]
        RDRPDO,

        [Description("添加PDO(RPDO)解析列表")]
        ADDRPDOPT,

        [Description("删除PDO(RPDO)解析列表")]
        DELRPDOPT,

        [Description("获取PDO(RPDO)解析列表")]
        RDRPDOPT,

        [Description("添加CANOPEN发送PDO(TPDO)")]
        ADDTPDO,

        [Description("删除CANOPEN发送PDO(TPDO)")]
        DELTPDO,

        [Description("获取CANOPEN发送PDO(TPDO)列表")]
        RDTPDO,

        [Description("添加PDO(TPDO)解析列表")]
        ADDTPDOPT,

        [Description("删除PDO(TPDO)解析列表")]
        DELTPDOPT,

        /// <summary>
        /// RDTPDO is 94, the last member of the evenly spaced block; PT follows as 95.
        /// </summary>
        [Description("获取PDO(TPDO)解析列表")]
        RDTPDOPT,
        /// <summary>
        /// From here on the members are query and set pairs, e.g. GETBR 99 and CANBaud 100, GETI
        /// 103 and Baud 104.
        /// </summary>
        [Description("产品型号")]
        PT,
        [Description("固件版本")]
        FV,
        [Description("获取CANopen主从模式")]
        GETCANM,
        [Description("设置CANopen主从模式")]
        CANType,
        [Description("获取CAN波特率")]
        GETBR,
        [Description("设置CAN波特率")]
        CANBaud,
        [Description("获取CAN自定义波特率时序")]
        GETCANSET,
        [Description("设置CAN自定义波特率时序")]
        CANBaudUserDefinedTIMR,
        [Description("获取串口参数")]
        GETI,
        [Description("设置串口参数")]
        Baud,
        [Description("获取以太网参数")]
        GETE,
        [Description("设置以太网参数")]
        WANNEG,
        [Description("获取Socket协议")]
        GETG,
        [Description("设置Socket协议")]
        WKMOD,
        [Description("获取桥接端口")]
        BS,
        [Description("设置桥接端口")]
        SOCKALPT,
        [Description("获取Modbus主站模式")]
        MDEV,
        [Description("获取CANopen节点ID")]
        NODE,
        /// <summary>
        /// SAVE is 113.
        /// </summary>
        [Description("保存参数")]
        SAVE,
        /// <summary>
        /// GETTPDO (114) has the same description text as RDTPDO (94), and GETTPDOPT the same as
        /// RDTPDOPT, so a lookup from text to member finds two matches.
        /// </summary>
        [Description("获取CANOPEN发送PDO(TPDO)列表")]
        GETTPDO,
        [Description("获取PDO(TPDO)解析列表")]
        GETTPDOPT,
        [Description("获取CANOPEN接收PDO(RPDO)列表")]
        GETRPDO,
        /// <summary>
        /// GETRPDOPT is 117, the highest value; its text matches RDRPDOPT, while GETRPDO's text
        /// differs slightly from RDRPDO's.
        /// </summary>
        [Description("获取PDO(RPDO)解析列表")]
        GETRPDOPT,
    }
}
