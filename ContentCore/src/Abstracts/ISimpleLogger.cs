/*
 * Logging contract: Trace records a message tagged with a TraceType, Info unless given; the two
 * Error overloads record an exception, one with extra text.
 */
using ContentCore.Events;
using System;

namespace ContentCore.Abstracts
{
    public interface ISimpleLogger
    {
        void Trace(string message, TraceType type = TraceType.Info);

        void Error(Exception ex, string exMessage);

        void Error(Exception ex);

        /// <summary>
        /// 清空
        /// </summary>
        void ClearTrace();
    }
}
