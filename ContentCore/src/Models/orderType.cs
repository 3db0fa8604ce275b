/*
 * Two implicit values: QueryOrder is 0, SaveOrder is 1.
 */
using System;

namespace ContentCore.Models
{
    /// <summary>
    /// 指令类型
    /// </summary>
    [Flags]
    public enum orderType
    {
        QueryOrder,
        SaveOrder
    }
}
