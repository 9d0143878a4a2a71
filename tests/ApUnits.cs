using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The stand-in access points of stubs/ap on the stand-in LAN (stubs/lan.sh runs u1-u3 in
    /// their namespaces apm-uN); u0 is started here for the tests and stopped after them.
    /// </summary>
    public class ApUnits : IDisposable
    {
        public static readonly IPAddress U1 = Unit(1), U2 = Unit(2), U3 = Unit(3);
        // u0 (malformed system description) runs for the tests only, on loopback.
        public static readonly IPAddress U0 = IPAddress.Parse("127.0.0.10");
        // An address where nothing answers.
        public static readonly IPAddress Silent = IPAddress.Parse("127.0.0.19");

        public static readonly string Stubs = FindStubs();

        public ApUnits()
        {
            Assert.Equal(0, Run("/bin/sh", Stubs + "/ap/unit.sh start u0 udp:" + U0 + ":161"));
        }

        public static IPAddress Unit(int n)
        {
            return IPAddress.Parse("192.0.2." + (10 + n));
        }

        public void Dispose()
        {
            Run("/bin/sh", Stubs + "/ap/unit.sh stop u0");
        }

        /// <summary>
        /// Sends a trap from the unit's namespace to port on the program's address with net-snmp's
        /// snmptrap.
        /// </summary>
        public static void SendTrap(IPAddress unit, int port, string options, string trap)
        {
            Assert.Equal(0, Run("ip", string.Format("netns exec apm-u{0} snmptrap {1} 192.0.2.1:{2} {3}", unit.GetAddressBytes()[3] - 10, options, port, trap)));
        }

        public static int Run(string file, string args)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false };
            info.EnvironmentVariables["MIBS"] = "";
            info.EnvironmentVariables["MIBDIRS"] = "/nonexistent";
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        static string FindStubs()
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "ap")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, "stubs");
        }
    }

    [CollectionDefinition("units")]
    public class ApUnitsCollection : ICollectionFixture<ApUnits>
    {
    }
}
