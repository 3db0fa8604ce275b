// Job 22 and the rules the jobs rest on: AT replies, INI file, free ports.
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
        public void QueryRepliesGiveTheValueRowsAndErrors()
        {
            // NetQuery builds "AT+", the command name, "?" and CRLF.
            Assert.Equal("AT+NODE?\r\n", Encoding.ASCII.GetString(oc.NetQuery(Cmd.NODE)));
            // A table page reply keeps its rows joined by CRLF, with the leading "+GETTPDO:" and
            // the trailing OK removed.
            NetRcv rows = oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+GETTPDO:1,1,181,0,0\r\n2,2,182,0,1\r\nOK\r\n"), Cmd.GETTPDO);
            Assert.Equal(orderStatus.OK, rows.orderStatus);
            Assert.Equal("1,1,181,0,0\r\n2,2,182,0,1", rows.paramData);
            // An empty page gives an empty string, not a failure.
            Assert.Equal("", oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+GETTPDO:\r\nOK\r\n"), Cmd.GETTPDO).paramData);
            // Both an +ERR reply and a reply for another command (MAC where NODE was asked) count
            // as failures.
            Assert.Equal(orderStatus.osFailure, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+ERR:1\r\n"), Cmd.NODE).orderStatus);
            Assert.Equal(orderStatus.osFailure, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("+MAC:x\r\nOK\r\n"), Cmd.NODE).orderStatus);
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            // Starts from an empty SetInfo.ini in the binaries' folder, where the test expects
            // OperateIniFile to write and read, and deletes it afterwards.
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetInfo.ini");
            File.WriteAllText(ini, "");
            Assert.True(OperateIniFile.WriteIniPara("Net", "Port", "502"));
            Assert.Equal("502", OperateIniFile.ReadInIPara("Net", "Port"));
            File.Delete(ini);
        }

        [Fact]
        public void PortHelpersSkipPortsInUse()
        {
            // While the found port is held on loopback, it must report as unavailable and a new
            // search from it must go past it.
            int start = IPAndPortHelper.GetFirstAvailablePort(41000);
            using (UdpClient held = new UdpClient(new IPEndPoint(IPAddress.Loopback, start)))
            {
                Assert.False(IPAndPortHelper.PortIsAvailable(start));
                Assert.True(IPAndPortHelper.GetFirstAvailablePort(start) > start);
            }
            // GetUnusedPort must give 50001 or above and a strictly larger port on the next call.
            int first = IPAndPortHelper.GetUnusedPort(), second = IPAndPortHelper.GetUnusedPort();
            Assert.True(first >= 50001);
            Assert.True(second > first);
        }
    }
}
