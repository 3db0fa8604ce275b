using System;

namespace ContentCore.Models
{
    /// <summary>
    /// 执行结果
    /// </summary>
    [Flags]
    public enum orderStatus
    {
        /// <summary>
        /// 指令未执行
        /// </summary>
        osUnExcuted,

        /// <summary>
        /// 执行失败
        /// </summary>
        osFailure,

        /// <summary>
        /// 执行成功
        /// </summary>
        osSuccess,

        osWaitResult,//等待返回数据

        osRequestTimeout,//请求超时
        osERR2 = 5,
        osOther,
        /// <summary>
        /// 查询成功(同osSuccess)
        /// </summary>
        OK = osSuccess,
        /// <summary>
        /// 设置成功(同osSuccess)
        /// </summary>
        Success = osSuccess,
        /// <summary>
        /// 查询超时(同osRequestTimeout)
        /// </summary>
        TimeOut = osRequestTimeout,
        /// <summary>
        /// 设置超时(同osRequestTimeout)
        /// </summary>
        TimeOutFailure = osRequestTimeout,
    }
}
