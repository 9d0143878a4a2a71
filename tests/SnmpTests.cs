using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using APManagerApSytemex;
using SnmpSharpNet;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// Debian's snmpd on 127.0.0.1:161, the port the SNMP part uses, with a config in a temp
    /// folder: communities public/private, two v3 users and a few settable vendor OIDs.
    /// </summary>
    public sealed class SnmpdFixture : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "apm-snmpd-" + Guid.NewGuid().ToString("N"));
        readonly Process snmpd;

        public SnmpdFixture()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "snmpd.conf"), new[]
            {
                "agentaddress udp:127.0.0.1:161",
                "rocommunity public 127.0.0.1",
                "rwcommunity private 127.0.0.1",
                "createUser shaaes SHA shapass12 AES aespass12",
                "createUser md5des MD5 md5pass12 DES despass12",
                "rwuser shaaes priv",
                "rwuser md5des priv",
                "override -rw " + SytemexOid.MLO_FUNCTIONALITY + " integer 1",
                "override -rw " + SytemexOid.MLO_SSID + " octet_str mlo",
                "override " + InterfaceOid.IF_PHYS_ADDRESS + "1 octet_str 0x0090fe000011",
            });
            snmpd = Process.Start(new ProcessStartInfo("snmpd",
                $"-f -Lf {dir}/log -C -c {dir}/snmpd.conf -p {dir}/pid --persistent-dir={dir}") { UseShellExecute = false });
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    Snmp.GetRequest(SytemexOid.MLO_SSID, "127.0.0.1", 100, "public");
                    return;
                }
                catch (TimeoutException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            snmpd.Kill();
            snmpd.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    public class SnmpTests : IClassFixture<SnmpdFixture>
    {
        const string Agent = "127.0.0.1";

        static SnmpVersionParameter V3(string user, SnmpVersionParameter.Authentication auth, string password,
            SnmpVersionParameter.Encryption enc, string key)
        {
            return new SnmpVersionParameter
            {
                VersionCode = SnmpVersionParameter.Version.V3, UserName = user, AuthenticationType = auth,
                Password = password, EncryptionType = enc, PreSharedKey = key,
            };
        }

        [Fact]
        public void V2cGetWalkAndSetThroughTheAgent()
        {
            Assert.Equal("00:90:fe:00:00:11", ApSytemexInterface.GetInstance().GetMacAddress(Agent));

            // the walk stops at the first OID holding a suspend pattern
            List<Vb> walk = Snmp.SuspendingBulkGet(SytemexOid.MLO, Agent, 2000, "public", new[] { SytemexOid.MLO_SSID });
            Assert.Equal(new[] { SytemexOid.MLO_FUNCTIONALITY }, walk.Select(v => v.Oid.ToString()));

            Assert.Equal("v2c-ssid", ApSytemexInterface.GetInstance().setSnmpString(IPAddress.Loopback, SytemexOid.MLO_SSID, "v2c-ssid", null));
            Assert.Equal("v2c-ssid", Snmp.GetRequest(SytemexOid.MLO_SSID, Agent, 2000, "public").Value.ToString());
        }

        [Theory]
        [InlineData("shaaes", SnmpVersionParameter.Authentication.SHA, "shapass12", SnmpVersionParameter.Encryption.AES128, "aespass12", 3)]
        [InlineData("md5des", SnmpVersionParameter.Authentication.MD5, "md5pass12", SnmpVersionParameter.Encryption.DES, "despass12", 4)]
        public void V3AuthPrivGetAndSet(string user, SnmpVersionParameter.Authentication auth, string password,
            SnmpVersionParameter.Encryption enc, string key, int value)
        {
            SnmpVersionParameter sp = V3(user, auth, password, enc, key);
            ApSytemexInterface api = ApSytemexInterface.GetInstance();
            Assert.Equal(value, api.setSnmpInteger(IPAddress.Loopback, SytemexOid.MLO_FUNCTIONALITY, value, sp));
            Assert.Equal(value, api.getSnmpInteger(IPAddress.Loopback, SytemexOid.MLO_FUNCTIONALITY, sp));
            Assert.Equal("00:90:fe:00:00:11", api.GetMacAddress(Agent, 1, sp));
        }

        [Fact]
        public void V3WithAWrongPasswordGetsTheReportNotAValue()
        {
            SnmpVersionParameter sp = V3("shaaes", SnmpVersionParameter.Authentication.SHA, "wrongpass12", SnmpVersionParameter.Encryption.AES128, "aespass12");
            Assert.Equal(-1, ApSytemexInterface.GetInstance().getSnmpInteger(IPAddress.Loopback, SytemexOid.MLO_FUNCTIONALITY, sp));
        }

        [Fact]
        public void GetRequestThrowsWhenNoAgentAnswers()
        {
            Assert.Throws<TimeoutException>(() => Snmp.GetRequest(SytemexOid.MLO_SSID, "127.0.0.2", 300, "public"));
        }
    }

    public class SnmpTrapTests
    {
        class Sink : ITrapListener
        {
            public TrapListener Listener;
            public List<string> Received = new List<string>();

            public void TrapReceiveComplete()
            {
                TrapData data = new TrapData();
                while (Listener.GetData(ref data))
                {
                    lock (Received)
                    {
                        Received.Add(data.trapType.ToText() + " " + data.status);
                    }
                }
            }

            public SnmpVersionParameter V3TrapGetPeer(string ip)
            {
                return new SnmpVersionParameter
                {
                    VersionCode = SnmpVersionParameter.Version.V3, UserName = "trapuser",
                    AuthenticationType = SnmpVersionParameter.Authentication.SHA, Password = "shapass12",
                    EncryptionType = SnmpVersionParameter.Encryption.AES128, PreSharedKey = "aespass12",
                };
            }
        }

        static void SendTrap(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("snmptrap", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
            }
        }

        [Fact]
        public void TrapListenerDecodesV1V2cAndV3Traps()
        {
            Sink sink = new Sink();
            sink.Listener = new TrapListener(sink);
            sink.Listener.Start(1162);
            try
            {
                Thread.Sleep(500);
                // The listener drops datagrams of 70 bytes or less: the v1 enterprise OID is long
                // enough to pass.
                SendTrap("-v1 -c public 127.0.0.1:1162 " + SytemexOid.ROOT + ".1010.1.3.1.2.3.4.5.6.7.8 127.0.0.1 6 1 \"\" " + SytemexOid.TRAP + ".3 i 2");
                SendTrap("-v2c -c public 127.0.0.1:1162 \"\" " + SytemexOid.TRAP + ".4 1.3.6.1.2.1.2.2.1.1.1 i 1");
                SendTrap("-v3 -e 0x8000000001020304 -u trapuser -l authPriv -a SHA -A shapass12 -x AES -X aespass12 127.0.0.1:1162 \"\" "
                    + SytemexOid.TRAP + ".1 1.3.6.1.2.1.2.2.1.1.1 i 1");
                for (int i = 0; i < 50 && sink.Received.Count < 3; i++)
                {
                    Thread.Sleep(100);
                }
            }
            finally
            {
                sink.Listener.Stop();
            }
            Assert.Equal(new[] { "Link Down 2", "Link Up 1", "Cold Start 0" }, sink.Received);
        }
    }
}
