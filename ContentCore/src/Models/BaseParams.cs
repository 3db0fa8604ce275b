namespace ContentCore.Models
{
    public struct BaseParams
    {
        /// <summary>
        /// 序列号；每次下发自动+1
        /// </summary>
        public byte ucSequenceNum;
        public byte ucCRC;
        public byte ucVersion;
        public byte ucFlags;
        /// <summary> 位置服务URL和端口，3字节URL，1字节端口 </summary> //[4]
        public byte[] usLocationURLPort;
        /// <summary> HTTP服务端口，WEB服务端口2字节 </summary>
        public byte[] usHTTPServerPort;  //2
        public byte ucUserFlag;  //[1],9,5
        public byte[] ulStaticIP;  //[4]
        public byte[] ulGatewayIP;  //[4]
        public byte[] ulSubnetMask;  //[4]
        public byte[] ucModName;
        public byte[] ucModName_;
        public byte[] username;  //[6]
        public byte[] password;  //[6]
        public byte ucNetSendTime;
        public byte[] uiId;//    sysinfo get device model id

        /// <summary>
        /// 设备IDTYPE
        /// </summary>
        public byte ucIdType;
        /// <summary>
        /// 临时MAC地址
        /// </summary>
        public byte[] ucUserMAC;  //[6]

        /// <summary>
        /// DNS服务器地址
        /// </summary>
        public byte[] DNSGatewayIP;//4
        public byte TC_sh_time;
        public byte[] ucReserved;
    }
}
