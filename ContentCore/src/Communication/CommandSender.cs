/*
 * Drives one serial port for AT commands. Open closes any earlier port, opens the new one and
 * captures the caller's synchronization context. It then starts a background thread that polls the
 * port, collects text until a reply is complete, and posts that reply to Received on the captured
 * context. Close clears the field before closing the port, and this ends the old read loop,
 * because the loop only runs while its own port is still the current one. Send writes raw bytes
 * and traces them as TX.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Text;
using System.Threading;

namespace ContentCore.Communication
{
    /// <summary>
    /// 串口指令收发(SerialPortAP)。Mono不触发DataReceived，由后台线程读取串口，
    /// 收到完整回复(以OK或+ERR行结束)后在打开串口的线程(界面线程)上触发Received。
    /// </summary>
    public class CommandSender
    {
        public static CommandSender Instance { get; } = new CommandSender();

        /// <summary>
        /// 收到一条完整回复
        /// </summary>
        public event Action<string> Received;

        public ISimpleLogger Logger { get; set; }

        private SerialPortAP serialPort;
        private SynchronizationContext context;
        private Thread readThread;
        /// <summary>
        /// Builds the byte form of the mode-switch commands sent by EnterConfig and ExitConfig.
        /// </summary>
        private readonly OrderCmd oc = new OrderCmd();

        public bool IsOpen => serialPort != null && serialPort.IsOpen;

        /// <summary>
        /// 打开串口，失败时抛出异常
        /// </summary>
        public void Open(string portName, int baudRate)
        {
            // Closing first makes any earlier read thread exit before a new port takes over.
            Close();
            serialPort = new SerialPortAP { PortName = portName, BaudRate = baudRate, ReadTimeout = 500, WriteTimeout = 500 };
            serialPort.Open();
            // The context is captured on the thread that calls Open. Without a current context, a
            // plain one is used, and Received then runs on a thread-pool thread.
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            readThread = new Thread(ReadLoop) { IsBackground = true };
            // The port is passed as the argument so the loop can compare its own port against the
            // field.
            readThread.Start(serialPort);
        }

        public void Close()
        {
            // The field is read into a local and cleared first, so the read loop sees the change
            // on its next check.
            SerialPortAP port = serialPort;
            serialPort = null;
            if (port != null)
            {
                // Errors from closing or disposing are ignored, so Close never throws.
                try
                {
                    port.Close();
                    port.Dispose();
                }
                catch
                {
                }
            }
        }

        public void Send(byte[] buf)
        {
            // The trace is written only after Write returns without an exception.
            serialPort.Write(buf, 0, buf.Length);
            Logger?.Trace(Encoding.UTF8.GetString(buf), TraceType.TX);
        }

        /// <summary>
        /// 进入配置模式
        /// </summary>
        public void EnterConfig()
        {
            Send(oc.NetSetBtn(Cmd.ENTM));
        }

        /// <summary>
        /// 退出配置模式
        /// </summary>
        public void ExitConfig()
        {
            // Unlike EnterConfig, this checks IsOpen, so it can be called when no port is open.
            if (IsOpen)
            {
                Send(oc.NetSetBtn(Cmd.Z));
            }
        }

        private void ReadLoop(object state)
        {
            SerialPortAP port = (SerialPortAP)state;
            StringBuilder reply = new StringBuilder();
            byte[] buffer = new byte[1024];
            // The loop stops once Close or a new Open replaces serialPort.
            while (port == serialPort)
            {
                try
                {
                    if (port.BytesToRead == 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    int length = port.Read(buffer, 0, buffer.Length);
                    reply.Append(Encoding.UTF8.GetString(buffer, 0, length));
                    string text = reply.ToString();
                    // A reply is complete when it ends with "OK\r\n", or when it contains "+ERR:"
                    // and ends with a line break. For example, "+ERR:2\r\n" completes at once,
                    // while "+X:1\r\n" keeps waiting for OK.
                    if (text.EndsWith("OK\r\n") || (text.Contains("+ERR:") && text.EndsWith("\r\n")))
                    {
                        reply.Clear();
                        // Post does not block, so the reading thread never waits for the UI
                        // thread. text is a local captured by the lambda, so Clear does not affect
                        // it.
                        context.Post(_ => Received?.Invoke(text), null);
                    }
                }
                catch
                {
                    // Read errors, including the 500 ms ReadTimeout, are swallowed, and the loop
                    // retries after a short pause.
                    Thread.Sleep(10);
                }
            }
        }
    }
}
