/*
 * Disposes the port's underlying stream through reflection before the standard SerialPort disposal
 * runs.
 */
using System.IO;
using System.IO.Ports;
using System.Reflection;

namespace ContentCore.Communication
{
    /// <summary>
    /// Extend: Dispose of the base stream, which can block
    /// </summary>
    public class SerialPortAP : SerialPort
    {
        protected override void Dispose(bool disposing)
        {
            // Mono的SerialPort字段名为stream
            FieldInfo fieldInfo = typeof(SerialPort).GetField("internalSerialStream", BindingFlags.NonPublic | BindingFlags.Instance)
                ?? typeof(SerialPort).GetField("stream", BindingFlags.NonPublic | BindingFlags.Instance);
            // If neither private field exists, the lookup yields null, so this step is skipped and
            // only the base disposal runs.
            Stream disposeStream = (Stream)fieldInfo?.GetValue(this);
            if (disposeStream != null)
            {
                // Errors from closing the stream are swallowed so that base disposal still runs.
                try
                {
                    disposeStream.Dispose();
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }
    }
}
