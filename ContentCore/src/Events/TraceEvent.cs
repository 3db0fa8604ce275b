/*
 * Prism pub-sub event types for the log. TraceEvent carries a message with its TraceType, and
 * ClearTraceEvent carries no payload.
 */
using Prism.Events;

namespace ContentCore.Events
{
    /// <summary>
    /// 日志事件
    /// </summary>
    public class TraceEvent : PubSubEvent<TraceEventArgs>
    {
    }

    /// <summary>
    /// 清空日志事件
    /// </summary>
    public class ClearTraceEvent : PubSubEvent
    {
    }

    /// <summary>
    /// 日志内容和类型
    /// </summary>
    public class TraceEventArgs
    {
        public TraceEventArgs(string message, TraceType type)
        {
            Message = message;
            Type = type;
        }

        public string Message { get; }

        public TraceType Type { get; }
    }
}
