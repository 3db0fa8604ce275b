/*
 * Despite Flags, values are sequential: combining them merges meanings, e.g. Error | Warning
 * equals Info (3).
 */
using System;

namespace ContentCore.Events
{
    [Flags]
    public enum TraceType
    {
        Off = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Verbose = 4,
        Verbose2 = 5,
        Verbose3 = 6,
        TX = 7,
        RX = 8,
        Focus = 9,
        SPNotOpen = 10,
    }
}
