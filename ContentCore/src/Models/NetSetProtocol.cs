namespace ContentCore.Models
{
    /// <summary>
    /// 参数协议对像
    /// </summary>
    public class NetSetProtocol
    {
    }
}
