/*
 * Implements ISimpleLogger by publishing messages as TraceEvent on the shared event aggregator
 * rather than writing them anywhere itself, so subscribers decide how to show them. Exceptions
 * become Error-level traces, and ClearTrace publishes ClearTraceEvent.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using Prism.Events;
using System;
namespace DRARAVAN.Utils
{

    public class LogHelper : ISimpleLogger
    {
        private readonly IEventAggregator eventAggregator;

        public LogHelper(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }
        public void Trace(string message, TraceType type = TraceType.Info)
        {
            this.eventAggregator.GetEvent<TraceEvent>().Publish(new TraceEventArgs(message, type));
        }

        public void Error(Exception ex, string exMessage)
        {
            // Keeps only the messages: "Save failed" with "Access denied" gives "Save
            // failed,Access denied"; the stack trace and inner exceptions are dropped.
            Trace(exMessage + "," + ex.Message, TraceType.Error);
        }
        public void Error(Exception ex)
        {
            Trace(ex.Message, TraceType.Error);
        }

        public void ClearTrace()
        {
            this.eventAggregator.GetEvent<ClearTraceEvent>().Publish();
        }
    }
}
