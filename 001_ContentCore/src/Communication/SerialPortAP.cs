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
            FieldInfo fieldInfo = typeof(SerialPort).GetField("internalSerialStream", BindingFlags.NonPublic | BindingFlags.Instance);
            Stream disposeStream = (Stream)fieldInfo.GetValue(this);
            if (disposeStream != null)
            {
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
