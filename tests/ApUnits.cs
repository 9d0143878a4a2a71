using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The stand-in access points of stubs/ap: those not running yet are started with unit.sh
    /// for the tests and stopped after them.
    /// </summary>
    public class ApUnits : IDisposable
    {
        // The units' network: loopback here, 192.0.2.x on the stand-in LAN.
        public const string Net = "127.0.0.";
        public static readonly IPAddress U1 = Unit(1), U2 = Unit(2), U3 = Unit(3);
        // u0 (malformed system description) runs for the tests only, always on loopback.
        public static readonly IPAddress U0 = IPAddress.Parse("127.0.0.10");
        // An address where nothing answers.
        public static readonly IPAddress Silent = IPAddress.Parse("127.0.0.19");

        public static readonly string Stubs = FindStubs();
        readonly List<string> started = new List<string>();

        public ApUnits()
        {
            Start("u0", U0);
            Start("u1", U1);
            Start("u2", U2);
            Start("u3", U3);
        }

        public static IPAddress Unit(int n)
        {
            return IPAddress.Parse(Net + (10 + n));
        }

        void Start(string name, IPAddress address)
        {
            if (!Running(name))
            {
                Assert.Equal(0, Run("/bin/sh", string.Format("{0}/ap/unit.sh start {1} udp:{2}:161", Stubs, name, address)));
                started.Add(name);
            }
        }

        static bool Running(string name)
        {
            try
            {
                return !Process.GetProcessById(int.Parse(File.ReadAllText("/tmp/apm-snmpd/" + name + "/snmpd.pid").Trim())).HasExited;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            foreach (string name in started)
            {
                Run("/bin/sh", string.Format("{0}/ap/unit.sh stop {1}", Stubs, name));
            }
        }

        /// <summary>
        /// Sends a trap from the unit's address to port on this host with net-snmp's snmptrap.
        /// </summary>
        public static void SendTrap(IPAddress unit, int port, string options, string trap)
        {
            Assert.Equal(0, Run("snmptrap", string.Format("--clientaddr={0} {1} 127.0.0.1:{2} {3}", unit, options, port, trap)));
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
