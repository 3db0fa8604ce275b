// Job 22 and the rules the jobs rest on: AT replies, frame conversions, INI file, free ports.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ContentCore.Models;
using ContentCore.Util;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        readonly OrderCmd oc = new OrderCmd();

        [Fact]
        public void QueryRepliesGiveTheValueRowsErrorsAndTimeouts()
        {
            Assert.Equal("AT+NODE?\r\n", Encoding.ASCII.GetString(oc.NetQuery(Cmd.NODE)));
            NetRcv rows = oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+GETTPDO:1,1,181,0,0\r\n2,2,182,0,1\r\nOK\r\n"), Cmd.GETTPDO);
            Assert.Equal(orderStatus.OK, rows.orderStatus);
            Assert.Equal("1,1,181,0,0\r\n2,2,182,0,1", rows.paramData);
            Assert.Equal("", oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+GETTPDO:\r\nOK\r\n"), Cmd.GETTPDO).paramData);
            Assert.Equal(orderStatus.osFailure, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+ERR:1\r\n"), Cmd.NODE).orderStatus);
            Assert.Equal(orderStatus.osFailure, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+MAC:x\r\nOK\r\n"), Cmd.NODE).orderStatus);
            Assert.Equal(orderStatus.TimeOut, oc.ParseQueryRcvData(null, Cmd.NODE).orderStatus);
        }

        [Fact]
        public void SetRepliesAreSuccessFailureOrTimeout()
        {
            Assert.Equal(orderStatus.Success, oc.ParseSetRcvData(Encoding.ASCII.GetBytes("OK\r\n")).orderStatus);
            Assert.Equal(orderStatus.osFailure, oc.ParseSetRcvData(Encoding.ASCII.GetBytes("+ERR:2\r\n")).orderStatus);
            Assert.Equal(orderStatus.TimeOutFailure, oc.ParseSetRcvData(null).orderStatus);
        }

        [Fact]
        public void FrameConversionsKeepTheModuleBlockRules()
        {
            byte[] frame = new ContentCore.Communication.UdpSocketDeviceManager(new DRARAVAN.Utils.LogHelper(new Prism.Events.EventAggregator()))
                .SendFormat("D4AD20A1B2C3", 0x04, "admin", "admin");
            byte sum = 0;
            for (int i = 1; i < frame.Length; i++) sum += frame[i];
            Assert.Equal(0, sum);
            Assert.Equal(new byte[] { 0xD4, 0xAD, 0x20, 0xA1, 0xB2, 0xC3 }, publicFun.subBytes(frame, 3, 6));
            Assert.Equal("192.168.0.7", publicFun.byteArryToIP(new byte[] { 7, 0, 168, 192 }, true));
            Assert.Equal("FF 01 05 4B", publicFun.ByteToHexStr(publicFun.HexStringToByteArray("FF01054B")));
            Assert.Equal("AT", publicFun.ConvertHexToString("41 54"));
            Assert.Throws<FormatException>(() => publicFun.HexStringToByteArray("zz"));
            Assert.Throws<FormatException>(() => publicFun.HexStringToByteArray("ABC"));
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBackThroughTheKernel32StandIn()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetInfo.ini");
            File.Delete(ini);
            Assert.Equal("", OperateIniFile.ReadInIPara("Net", "Port"));
            Assert.False(OperateIniFile.WriteIniPara("Net", "Port", "502"));
            File.WriteAllText(ini, "");
            Assert.True(OperateIniFile.WriteIniPara("Net", "Port", "502"));
            Assert.True(OperateIniFile.WriteIniPara("Serial", "Port", "/tmp/ttyDRARAVAN"));
            Assert.Equal("502", OperateIniFile.ReadInIPara("Net", "Port"));
            Assert.Equal("/tmp/ttyDRARAVAN", OperateIniFile.ReadInIPara("Serial", "Port"));
            Assert.Equal("", OperateIniFile.ReadInIPara("Net", "Missing"));
            Assert.True(OperateIniFile.WriteIniPara("Net", "Long", new string('x', 1500)));
            Assert.Equal(1023, OperateIniFile.ReadInIPara("Net", "Long").Length);
            File.Delete(ini);
        }

        [Fact]
        public void PortHelpersSkipPortsInUse()
        {
            int start = IPAndPortHelper.GetFirstAvailablePort(41000);
            using (UdpClient held = new UdpClient(new IPEndPoint(IPAddress.Loopback, start)))
            {
                Assert.False(IPAndPortHelper.PortIsAvailable(start));
                Assert.True(IPAndPortHelper.GetFirstAvailablePort(start) > start);
            }
            int first = IPAndPortHelper.GetUnusedPort(), second = IPAndPortHelper.GetUnusedPort();
            Assert.True(first >= 50001);
            Assert.True(second > first);
        }
    }
}
