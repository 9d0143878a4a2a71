/*
 * Runs the application library's list store, alive monitor, file logger, static list, and vendor
 * list against real files and live units. WithoutFiles snapshots each file the library reads or
 * writes, removes it for the test body, then restores the original bytes or deletes what the body
 * created. Singletons are either cleared afterwards (ApListManager) or rebuilt through their
 * private constructors by Fresh, so each check starts from the files on disk. Found reads a unit
 * the same way a search does, and the alive monitor reports back through ApDisappeared into a
 * blocking queue that the tests drain with timeouts.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using APManagerApplication;
using APManagerApSytemex;
using APManagerAuthentication;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The application library's jobs L2-L5. The files under the common application folder are
    /// shared with other tests (and other test runs), so each test puts back what it found.
    /// </summary>
    [Collection("units")]
    public class ApplicationLibraryTests : IApAliveMonitor
    {
        /// <summary>
        /// Filled from the monitor's thread and read by the test with TryTake timeouts.
        /// </summary>
        readonly BlockingCollection<string> disappeared = new BlockingCollection<string>();

        public void ApDisappeared(string macAddress)
        {
            disappeared.Add(macAddress);
        }

        /// <summary>A unit read as the program reads a found one (ApSearchFound).</summary>
        static ApDevice Found(int unit)
        {
            ApSytemexInterface api = new ApSytemexInterface();
            SnmpVersionParameter sp = new SnmpVersionParameter();
            // The MAC is built from the unit number, so unit 3 gives "00:90:fe:00:00:13", the
            // address the monitor test expects to be reported.
            ApDevice device = new ApDevice(api.GetApBase(ApUnits.Unit(unit), "00:90:fe:00:00:1" + unit, sp));
            api.UpdateApItem(device.IPAddressString, device, sp);
            // Marked ALIVE, as a unit in a finished search would be.
            device.Status = ApStatus.ALIVE;
            return device;
        }

        /// <summary>
        /// The file name is fixed once, when the class loads, in the form
        /// APManagerApplication_yyyy-MM-dd.log.
        /// </summary>
        static readonly string TodaysLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "SYTEMEX", "Log", "APManagerApplication_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");

        /// <summary>Runs body with the files absent, then puts them back as they were.</summary>
        static void WithoutFiles(Action body, params string[] files)
        {
            // Holds a snapshot for each file: its bytes, or null if it was absent.
            byte[][] kept = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
            Array.ForEach(files.Where(File.Exists).ToArray(), File.Delete);
            try
            {
                body();
            }
            finally
            {
                // Restores files by index. A file that existed gets its bytes back; one the body
                // created is deleted.
                for (int i = 0; i < files.Length; i++)
                {
                    if (kept[i] != null)
                    {
                        File.WriteAllBytes(files[i], kept[i]);
                    }
                    else if (File.Exists(files[i]))
                    {
                        File.Delete(files[i]);
                    }
                }
            }
        }

        /// <summary>A new instance of a singleton, made through its private constructor.</summary>
        static T Fresh<T>()
        {
            // Passing true lets Activator use the non-public constructor, so the new instance
            // reads its files again instead of reusing the cached singleton.
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        static void ClearApList()
        {
            ApListManager list = ApListManager.GetInstance();
            // ToArray copies the key list before removal, so the list isn't read while it changes.
            list.RemoveDevices(list.GetDeviceList().ToArray());
        }

        // L2
        [Fact]
        public void ApListManagerSavesTheDevicesAndReadsThemBack()
        {
            WithoutFiles(() =>
            {
                ApListManager list = ApListManager.GetInstance();
                // The dictionary file was removed, so Initialize starts empty.
                Assert.Empty(list.Initialize());
                try
                {
                    ApDevice u1 = Found(1), u3 = Found(3);
                    list.AddDevice(u1.MacAddressString, u1);
                    list.AddDevice(u3.MacAddressString, u3);
                    // A clone under a second key, removed again to check that RemoveDevice reports
                    // success.
                    list.AddDevice("02:00:00:00:00:01", u1.Clone());
                    Assert.True(list.RemoveDevice("02:00:00:00:00:01"));
                    list.Sort(new[] { u3.MacAddressString, u1.MacAddressString });
                    list.SaveApList();

                    // Initialize reads the saved file again, and the key order must be the sorted
                    // order.
                    Assert.Equal(new[] { u3.MacAddressString, u1.MacAddressString }, list.Initialize().Keys);
                    Assert.Equal(new[] { u3.MacAddressString, u1.MacAddressString }, list.GetDeviceList());
                    ApDevice read = list.GetDevice(u1.MacAddressString);
                    // The device now comes from the file, not the object that was added.
                    Assert.NotSame(u1, read);
                    Assert.Equal("ap-u1", read.Name);
                    Assert.Equal(u1.SsidList.Select(s => s.Ssid), read.SsidList.Select(s => s.Ssid));
                    Assert.Equal(u1.WirelessProps5.ChannelManual5, read.WirelessProps5.ChannelManual5);
                    Assert.Equal(u1.InitalState, read.InitalState);
                    Assert.Equal(u1.MLO.SSID, read.MLO.SSID);
                    // This check keeps the next equality from passing on two empty maps.
                    Assert.NotEmpty(read.WDS2.MACAddressMap);
                    Assert.Equal(u1.WDS2.MACAddressMap, read.WDS2.MACAddressMap);
                    Assert.Equal(u1.EmergencyAvailablePort.PortMap, read.EmergencyAvailablePort.PortMap);
                    Assert.Equal(u1.MACFilters.SelectMany(f => f.FilterList), read.MACFilters.SelectMany(f => f.FilterList));
                    Assert.Equal(u1.FwAutoUpdate.UpdateTime, read.FwAutoUpdate.UpdateTime);
                    Assert.Equal("WAB-M1775-PS", list.GetDevice(u3.MacAddressString).ModelString);
                }
                finally
                {
                    ClearApList();
                }
            }, Const.GetCommonAppPath(Const.AP_DICT_FILE_NAME));
        }

        [Fact]
        public void ApListManagerSortLosesNoDeviceAddedMeanwhile()
        {
            WithoutFiles(() =>
            {
                ApListManager list = ApListManager.GetInstance();
                // The test locks this dictionary on the assumption that it is the object Sort
                // locks.
                SerializableDictionary<string, ApDevice> dict = list.Initialize();
                try
                {
                    ApDevice u1 = Found(1);
                    list.AddDevice(u1.MacAddressString, u1);
                    list.AddDevice("02:00:00:00:00:01", u1.Clone());
                    // This thread holds the list's lock while Sort starts on another one, then adds
                    // a device before it lets go.
                    Thread sorter = new Thread(() => list.Sort(new[] { "02:00:00:00:00:01", u1.MacAddressString }));
                    lock (dict)
                    {
                        sorter.Start();
                        // The 500 ms gives the sorter time to reach the lock and block.
                        Thread.Sleep(500);
                        // C# locks are re-entrant, so this thread can add while it still holds the
                        // lock.
                        list.AddDevice("02:00:00:00:00:02", u1.Clone());
                    }
                    sorter.Join();
                    // A device added after Sort was called must survive, both in memory and in the
                    // saved file.
                    Assert.Contains("02:00:00:00:00:02", list.GetDeviceList());
                    Assert.Contains("02:00:00:00:00:02", list.Initialize().Keys);
                }
                finally
                {
                    ClearApList();
                }
            }, Const.GetCommonAppPath(Const.AP_DICT_FILE_NAME));
        }

        // L3: u1 keeps answering; u3 stops (snmpd stopped for SNMP probes, link down for pings)
        // and is reported after two failed one-second rounds.
        [Theory]
        [InlineData(ApAliveMonitor.Type.Snmp)]
        [InlineData(ApAliveMonitor.Type.Ping)]
        public void ApAliveMonitorReportsAUnitThatStopsAnswering(ApAliveMonitor.Type type)
        {
            string u3ns = "netns exec apm-u3 ";
            // SNMP probes are silenced by stopping u3's agent inside its namespace. Pings are
            // silenced by taking u3's link down.
            string stop = type == ApAliveMonitor.Type.Snmp ? u3ns + "sh " + ApUnits.Stubs + "/ap/unit.sh stop u3" : "-n apm-u3 link set eth0 down";
            string start = type == ApAliveMonitor.Type.Snmp ? u3ns + "sh " + ApUnits.Stubs + "/ap/unit.sh start u3" : "-n apm-u3 link set eth0 up";
            // The monitor also writes to the day's log through FileLogger.
            WithoutFiles(() =>
            {
                ApListManager list = ApListManager.GetInstance();
                list.Initialize();
                ApAliveMonitor monitor = new ApAliveMonitor(this);
                try
                {
                    ApDevice[] devices = { Found(1), Found(3) };
                    foreach (ApDevice device in devices)
                    {
                        device.AliveMonitorType = type;
                        // One-second rounds with thresholds of two, so a failure is reported
                        // within a few seconds.
                        device.AliveIntervalTime = 1;
                        device.AliveSendCount = 2;
                        device.AliveThresholdCount = 2;
                        device.ConsecutiveAliveThresholdCount = 2;
                        list.AddDevice(device.MacAddressString, device);
                    }
                    // The monitor is given the devices before it starts.
                    monitor.NotifyUpdateAp(devices);
                    monitor.Start();

                    string mac;
                    // No report may come in four seconds while both units answer.
                    Assert.False(disappeared.TryTake(out mac, 4000));
                    try
                    {
                        Assert.Equal(0, ApUnits.Run("ip", stop));
                        Assert.True(disappeared.TryTake(out mac, 15000));
                        Assert.Equal("00:90:fe:00:00:13", mac);
                    }
                    finally
                    {
                        // Run in the finally block so u3 is back for later tests even if the check
                        // fails.
                        ApUnits.Run("ip", start);
                    }
                    // After u3 comes back, no further report may arrive, and none for u1.
                    Assert.False(disappeared.TryTake(out mac, 2000));
                }
                finally
                {
                    monitor.Stop();
                    ClearApList();
                }
            }, Const.GetCommonAppPath(Const.AP_DICT_FILE_NAME), TodaysLog);
        }

        // L4
        [Fact]
        public void FileLoggerWritesToTheDaysFileAndNothingAfterStop()
        {
            WithoutFiles(() =>
            {
                // A fresh logger, so stopping it leaves the shared singleton running.
                FileLogger logger = Fresh<FileLogger>();
                logger.WriteLine("L4 written");
                logger.Stop();
                logger.WriteLine("L4 after stop");
                string line = Assert.Single(File.ReadAllLines(TodaysLog));
                // Each line is prefixed with a [HH:mm:ss] time stamp.
                Assert.Matches(@"^\[\d\d:\d\d:\d\d\] L4 written$", line);
            }, TodaysLog);
        }

        // L5
        [Fact]
        public void StaticListRoundTripsAndGivesItsAddresses()
        {
            WithoutFiles(() =>
            {
                StaticApManager statics = StaticApManager.GetInstance();
                // With the list file absent, GetList returns the default that was passed in.
                Assert.Equal(new[] { "x" }, statics.GetList(new[] { "x" }));
                Assert.Empty(statics.GetIPList());
                // The blank entry is dropped and the order kept.
                statics.SetList(new[] { "127.0.0.19", "", "127.0.0.10" });
                Assert.Equal(new[] { "127.0.0.19", "127.0.0.10" }, statics.GetList());
                // The entries are parsed into addresses equal to the Silent and u0 addresses.
                Assert.Equal(new[] { ApUnits.Silent, ApUnits.U0 }, statics.GetIPList());
            }, Const.GetCommonAppPath(Const.STATIC_AP_LIST));
        }

        [Fact]
        public void VendorListIsTheDefaultOrTheLoadedMacTable()
        {
            WithoutFiles(() =>
            {
                MacFilterManager defaults = Fresh<MacFilterManager>();
                // With no list file the date code is empty and the built-in prefixes are used,
                // 00:90:FE first.
                Assert.Equal(string.Empty, defaults.GetDateCode());
                Assert.Equal(new byte[] { 0x00, 0x90, 0xFE }, defaults.GetVendorList()[0]);
                Assert.Equal(Const.MAC_VENDORS.Length, defaults.GetVendorList().Count);

                // Every default prefix and one more, so a search reading the file meanwhile still
                // finds the units.
                string text = string.Join("\r\n", Const.MAC_VENDORS) + "\r\n0A:0B:0C";
                // The list is written with a date code in the encrypted form the manager reads
                // back.
                File.WriteAllText(Const.GetCommonAppPath(EncryptedMacList.FIXED_FILENAME), new EncryptedMacList("20261213", text).EncryptedString);
                MacFilterManager loaded = Fresh<MacFilterManager>();
                Assert.Equal("20261213", loaded.GetDateCode());
                Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, loaded.GetVendorList().Last());
                // All the default prefixes plus the one extra, with the extra last.
                Assert.Equal(Const.MAC_VENDORS.Length + 1, loaded.GetVendorList().Count);
            }, Const.GetCommonAppPath(EncryptedMacList.FIXED_FILENAME));
        }
    }
}
