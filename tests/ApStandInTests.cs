/*
 * Runs the SNMP interface's jobs against the test units from the ApUnits fixture and checks the
 * results. The units are u1-u3, u0 with a malformed system description, and a Silent address where
 * nothing answers. Identification by GetApBase comes first; UpdateApItem then fills the whole
 * configuration, and the pollers refresh parts of it. Every write is proved by a fresh Read of the
 * unit. Generic get/set and v3 credentials are also covered, and ApTrapTests receives traps
 * through a TrapListener that calls back into the test. Both classes share the "units" xUnit
 * collection, so their tests never run in parallel and their writes to the same unit don't
 * interleave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The SNMP part's jobs against the stand-in access points (stubs/ap): u1 WAB-BE187-M,
    /// u2 WAB-S1167IW in router mode with the v3 user, u3 WAB-M1775-PS.
    /// </summary>
    [Collection("units")]
    public class ApStandInTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own interface
        /// object.
        /// </summary>
        readonly ApSytemexInterface api = new ApSytemexInterface();
        /// <summary>
        /// Static and shared by every test. Random values make a read-back unlikely to match
        /// something already left on the unit by an earlier run.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>Identifies the unit and reads its whole configuration, as a search does.</summary>
        ApItem Read(IPAddress unit, SnmpVersionParameter sp = null)
        {
            // Identification must come first because UpdateApItem fills an existing item. The same
            // sp goes to both calls, so a v3 read uses one set of credentials throughout.
            ApItem ap = new ApItem(api.GetApBase(unit, ApSytemexInterface.MANUAL_AP_MAC, sp));
            api.UpdateApItem(unit.ToString(), ap, sp);
            return ap;
        }

        static string NewMac()
        {
            // The 02 first byte is a locally administered unicast prefix, so these never clash
            // with the units' own addresses. For example, draws of 171 and 5 give
            // "02:00:00:00:ab:05". Only 65536 values exist, so two calls can rarely collide.
            return string.Format("02:00:00:00:{0:x2}:{1:x2}", random.Next(256), random.Next(256));
        }

        // S1
        [Fact]
        public void IdentifiesAUnitAndReadsItsMac()
        {
            ApBase ap = api.GetApBase(ApUnits.U1, ApSytemexInterface.MANUAL_AP_MAC);
            // The address comes from the unit itself, not from the MANUAL_AP_MAC marker that was
            // passed in.
            Assert.Equal("00:90:fe:00:00:11", ap.MacAddressString);
            // Passing MANUAL_AP_MAC as the MAC is what makes the item manual.
            Assert.True(ap.IsManual);
            Assert.Equal(ApBase.ApModel.BE187M, ap.Model);
            Assert.Equal("WAB-BE187-M", ap.ModelString);
            Assert.Equal("Ver2.0.1", ap.Version);
            Assert.Equal("ap-u1", ap.Name);
        }

        [Fact]
        public void ModelAndVersionComeFromTheSystemDescription()
        {
            // A real MAC is passed here, so the item is not manual, and model and version are
            // parsed from u3's system description.
            ApBase ap = api.GetApBase(ApUnits.U3, "00:90:fe:00:00:99");
            Assert.Equal(ApBase.ApModel.M1775, ap.Model);
            Assert.Equal("WAB-M1775-PS", ap.ModelString);
            Assert.Equal("Ver2.1.4", ap.Version);
            Assert.False(ap.IsManual);
        }

        [Fact]
        public void ASystemDescriptionWithoutModelAndVersionIsRefused()
        {
            // u0 answers but its description can't be parsed: identification throws. The Silent
            // unit, which doesn't answer at all, gets null instead.
            Assert.Throws<ApSytemexInterfaceException>(() => api.GetApBase(ApUnits.U0, "00:90:fe:00:00:10"));
        }

        // S2: the program lists a unit only after UpdateApItem has read it (u1: the next test).
        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void ReadsTheWholeConfigurationOfEveryUnit(int unit)
        {
            // Taken before the read, so the timestamp must have been set during it. Using >=
            // allows the same clock tick.
            DateTime before = DateTime.Now;
            ApItem ap = Read(ApUnits.Unit(unit));
            Assert.True(ap.LatestGettingInfoDateTime >= before);
            // Both u2 and u3 carry an "apm-5g" SSID on the 5 GHz band.
            Assert.Contains(ap.SsidList, s => s.Ssid == "apm-5g" && s.freq == SsidItem.Frequency.FREQUENCY_5);
        }

        [Fact]
        public void AConfigurationWithoutSsidsGivesAnEmptySsidList()
        {
            // Built by constructor with no network access, so only the decoder is exercised.
            ApItem ap = new ApItem(ApUnits.U1.ToString(), "00:90:fe:00:00:11", "ap-u1", ApBase.ApModel.BE187M, "WAB-BE187-M", "Ver2.0.1");
            // An empty varbind list must still leave an empty list. Assert.Empty would throw on a
            // null list.
            Mib.SytemexToApItem(new List<SnmpSharpNet.Vb>(), ref ap);
            Assert.Empty(ap.SsidList);
        }

        [Fact]
        public void UpdateApItemFillsNameSsidsRadiosAndInterfaces()
        {
            ApItem ap = Read(ApUnits.U1);
            Assert.Equal("ap-u1", ap.Name);
            // The SSID order follows the unit's interfaces. Skip(4) then picks the fifth and
            // sixth, the 6 GHz and the MLO SSIDs.
            Assert.Equal(new[] { "apm-5g", "apm-2g", "apm-5g-2", "apm-2g-2", "apm-6g", "apm-mlo" }, ap.SsidList.Select(s => s.Ssid));
            Assert.Equal(new[] { SsidItem.Frequency.FREQUENCY_6, SsidItem.Frequency.FREQUENCY_MLO }, ap.SsidList.Skip(4).Select(s => s.freq).ToArray());
            // Index 4 is "apm-6g", which u1 serves with WPA3 personal.
            Assert.Equal(SsidItem.Auth.WPA3_PSK, ap.SsidList[4].auth);
            Assert.Equal(ApItem.WirelessMode6.WIRELESS_11AXBE, ap.WirelessProps6.Mode6);
            Assert.Equal(ApItem.WirelessChannelManual5.CH_36, ap.WirelessProps5.ChannelManual5);
            // ifTable counters of the SSID interface 3: unicast 1000 plus non-unicast 100
            Assert.Equal(1100, ap.SsidList[0].in_packet_count);
            // The WDS local address uses space-separated upper-case hex, unlike the colon,
            // lower-case MacAddressString.
            Assert.Equal("00 90 FE 00 21 11", ap.WDS2.LocalMACAddress);
            Assert.Single(ap.SsidList[1].StationList);
            // TimeSpan(1, 2, 0) is one hour and two minutes of connection.
            Assert.Equal(new TimeSpan(1, 2, 0), ap.SsidList[1].StationList[0].ConnectionTime);
            // Index 5 is "apm-mlo", whose one station is read as well.
            Assert.Single(ap.SsidList[5].StationList);
        }

        // S3
        [Fact]
        public void PollersReadPacketsClientsHistoryAndNeighbours()
        {
            ApItem ap = Read(ApUnits.U1);
            // Zeroing the counters proves the 1100 that follows comes from UpdateApItemPackets and
            // not from the earlier full read.
            ap.SsidList.ForEach(s => s.in_packet_count = 0);
            api.UpdateApItemPackets(ApUnits.U1.ToString(), ap);
            Assert.Equal(1100, ap.SsidList[0].in_packet_count);
            api.UpdateApItemClient(ApUnits.U1.ToString(), ap);
            // Two stations, the same as the full read's single stations on "apm-2g" and "apm-mlo".
            Assert.Equal(2, ap.GetAssociatedStations());
            // History is read for one band only. Records[3] of each record holds the event text,
            // expected as two records in this order.
            api.UpdateApItemConnDisconnHistory(ApUnits.U1.ToString(), ap, SsidItem.Frequency.FREQUENCY_2);
            Assert.Equal(new[] { "接続", "切断" }, ap.ConnDisconnHistory.Select(h => h.Records[3]));
            api.UpdateApItemNeighborAp(ApUnits.U1.ToString(), ap, SsidItem.Frequency.FREQUENCY_5);
            // Single throws unless the 5 GHz scan gives exactly one neighbour.
            Assert.Equal("neighbour-3", ap.NeighborAp.Single().Records[1]);
        }

        // S4
        [Fact]
        public void RadioSettingsAreWrittenAndReadBack()
        {
            ApItem ap = Read(ApUnits.U3);
            // Picks a channel other than the current one: CH_11 becomes CH_1, anything else
            // becomes CH_11. The write therefore always changes the value, and the read-back
            // proves it.
            ApItem.WirelessChannelManual2 channel = ap.WirelessProps2.ChannelManual2 == ApItem.WirelessChannelManual2.CH_11
                ? ApItem.WirelessChannelManual2.CH_1 : ApItem.WirelessChannelManual2.CH_11;
            ap.WirelessProps2.AutoChannel = ApItem.FunctionEnabled.DISABLED;
            ap.WirelessProps2.ChannelManual2 = channel;
            // The SNMP version and the bandwidth flag come from the item just read, so the write
            // matches the unit's settings.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setWirelessProperties(ApUnits.U3, ap, SsidItem.Frequency.FREQUENCY_2, ap.SnmpVersion, ap.IsStandardChannelBandWitdh));
            // A fresh Read, so the channel comes from the unit and not from the edited item.
            Assert.Equal(channel, Read(ApUnits.U3).WirelessProps2.ChannelManual2);
        }

        // S5
        [Fact]
        public void AnSsidIsWrittenAndReadBack()
        {
            ApItem ap = Read(ApUnits.U3);
            // Interface number 20 picks the SSID. Single throws if it is missing or appears twice.
            SsidItem ssid = ap.SsidList.Single(s => s.ifNumber == 20);
            // The suffix runs 0-99999, so the name normally differs from the one already on the
            // unit.
            ssid.Ssid = "apm-" + random.Next(100000);
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setSsidItem(ApUnits.U3, ssid, ap, ap.SnmpVersion));
            Assert.Equal(ssid.Ssid, Read(ApUnits.U3).SsidList.Single(s => s.ifNumber == 20).Ssid);
        }

        [Fact]
        public void VlanSettingsAreWrittenAndReadBack()
        {
            ApItem ap = Read(ApUnits.U1);
            // Next(2, 4000) gives 2 to 3999. The first interface entry is given the same id, so
            // both checks compare against one value.
            ap.VLanProps.ManagementId = random.Next(2, 4000);
            ap.VLanProps.IfList[0].Id = ap.VLanProps.ManagementId;
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setVLan(ApUnits.U1, ap.VLanProps, ap.SnmpVersion));
            ApItem.VLanProperty read = Read(ApUnits.U1).VLanProps;
            Assert.Equal(ap.VLanProps.ManagementId, read.ManagementId);
            Assert.Equal(ap.VLanProps.ManagementId, read.IfList[0].Id);
        }

        // S6: u2 keeps allow (2) and deny lists; the decoders read the allow list into mac_filter.
        [Fact]
        public void WirelessMacFilterEntriesAreAddedAndDeleted()
        {
            string mac = NewMac(), second = NewMac();
            // List 2 is the allow list, whose entries the decoders place in mac_filter.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.addMacFilter(ApUnits.U2, mac, 2, new SnmpVersionParameter()));
            // The next entry goes after the listed ones.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.addMacFilter(ApUnits.U2, second, 2, new SnmpVersionParameter()));
            // Each Read is a full new read, so each check sees the unit's current list.
            Assert.Contains(mac, Read(ApUnits.U2).mac_filter);
            Assert.Contains(second, Read(ApUnits.U2).mac_filter);
            Assert.Equal(SNMP_RESULT.SUCCESS, api.delMacFilter(ApUnits.U2, mac, 2, new SnmpVersionParameter()));
            // Both entries are removed so the unit's list ends as it began. The absence check
            // covers the first one.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.delMacFilter(ApUnits.U2, second, 2, new SnmpVersionParameter()));
            Assert.DoesNotContain(mac, Read(ApUnits.U2).mac_filter);
        }

        [Fact]
        public void PerSsidMacFiltersAreAddedAndDeleted()
        {
            string mac = NewMac();
            ApItem ap = Read(ApUnits.U1);
            // The new address goes in with the current contents of MACFilters[1], which is what
            // the read shows for list -2.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.addMacFilter(ApUnits.U1, new[] { mac }, ap.MACFilters[1].FilterList.ToArray(), -2, ap.SnmpVersion));
            Assert.Contains(mac, Read(ApUnits.U1).MACFilters[1].FilterList);
            // Clearing list -2 must leave MACFilters[1] empty on the next read.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.delMacFilterAll(ApUnits.U1, -2, ap.SnmpVersion));
            Assert.Empty(Read(ApUnits.U1).MACFilters[1].FilterList);
        }

        // S7: u2's wired filter is in allow/deny mode; list 2 is the allow list.
        [Fact]
        public void WiredMacFilterEntriesAreAddedAndDeleted()
        {
            string mac = NewMac();
            ApItem ap = Read(ApUnits.U2);
            // The current wired list is passed with the new address; list 2 is the allow list.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.addWiredMacFilter(ApUnits.U2, new[] { mac }, ap.Router.WiredLanMacFilter.ToArray(), 2, ap.SnmpVersion));
            Assert.Contains(mac, Read(ApUnits.U2).Router.WiredLanMacFilter);
            // Only the given address is removed, so entries that were already there stay.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.delSelectedWiredMacFilter(ApUnits.U2, new[] { mac }, 2, ap.SnmpVersion));
            Assert.DoesNotContain(mac, Read(ApUnits.U2).Router.WiredLanMacFilter);
        }

        // S8
        [Fact]
        public void ManagementSettingsAreWrittenAndReadBack()
        {
            ApItem ap = Read(ApUnits.U3);
            // "room " plus 0-999, so the location normally changes.
            string location = "room " + random.Next(1000);
            ap.SysLocation = location;
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setManagement(ApUnits.U3, ap, ap.SnmpVersion));
            ApItem read = Read(ApUnits.U3);
            Assert.Equal(location, read.SysLocation);
            // Writing the management settings must leave the unit's name as it was.
            Assert.Equal("ap-u3", read.Name);
        }

        [Fact]
        public void IpSettingsAreWrittenAsAddressesAndReadBack()
        {
            ApItem ap = Read(ApUnits.U3);
            // The last octet runs 100-199.
            ap.DefaultGatewayString = "192.0.2." + random.Next(100, 200);
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setLanSetting(ApUnits.U3, ap, ap.SnmpVersion));
            ApItem read = Read(ApUnits.U3);
            Assert.Equal(ap.DefaultGatewayString, read.DefaultGatewayString);
            // The unit's own address must read back unchanged after the LAN write.
            Assert.Equal(ApUnits.U3.ToString(), read.IPAddressString);
        }

        // S9
        [Fact]
        public void RouterSettingsAreWrittenAndReadBack()
        {
            ApItem ap = Read(ApUnits.U2);
            // This checks the precondition that u2 runs in router mode.
            Assert.Equal(RouterParameter.OperationMode.ROUTER, ap.Router.OpeMode);
            // Only the address is set on the new DMZSetting, yet the read must report the DMZ
            // enabled.
            RouterParameter.DMZSetting dmz = new RouterParameter.DMZSetting { IPAddress = "192.0.2." + random.Next(100, 200) };
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setDMZSetting(ApUnits.U2, dmz, ap));
            ApItem read = Read(ApUnits.U2);
            Assert.Equal(ApItem.FunctionEnabled.ENABLED, read.Router.DMZ.Enabled);
            Assert.Equal(dmz.IPAddress, read.Router.DMZ.IPAddress);
        }

        // S10
        [Fact]
        public void RebootScheduleIsWrittenAndReadBackAndARebootAccepted()
        {
            ApItem ap = Read(ApUnits.U1);
            // The Monday hour is random (0-23); the Sunday entry stays at 3.
            int hour = random.Next(24);
            RebootScheduleParameter schedule = new RebootScheduleParameter { Enabled = ApItem.FunctionEnabled.ENABLED };
            schedule.SucheduledItemList.Add(new RebootScheduleParameter.SucheduledItem { DayOfWeek = RebootScheduleParameter.DayOfWeekMonday, RebootTime = hour });
            schedule.SucheduledItemList.Add(new RebootScheduleParameter.SucheduledItem { DayOfWeek = RebootScheduleParameter.DayOfWeekSunday, RebootTime = 3 });
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setRebootScheduleSetting(ApUnits.U1, schedule, ap));
            List<RebootScheduleParameter.SucheduledItem> read = Read(ApUnits.U1).RebootSchedule.SucheduledItemList;
            // Entries read back in the order they were written: Monday, then Sunday.
            Assert.Equal(new[] { RebootScheduleParameter.DayOfWeekMonday, RebootScheduleParameter.DayOfWeekSunday }, read.Select(i => i.DayOfWeek));
            Assert.Equal(hour, read[0].RebootTime);
            // Only the SUCCESS reply to the reboot request is checked, and nothing is read after
            // it.
            Assert.Equal(SNMP_RESULT.SUCCESS, api.setApReboot(ApUnits.U1, ap.SnmpVersion));
        }

        // S11
        [Fact]
        public void GenericGetAndSetPrimitives()
        {
            SnmpVersionParameter sp = new SnmpVersionParameter();
            string server = "192.0.2." + random.Next(100, 200);
            // The set call's return value must equal the string sent, and a separate get must then
            // read the same value.
            Assert.Equal(server, api.setSnmpString(ApUnits.U1, SytemexOid.OID_SYSLOG_SERVER, server, sp));
            Assert.Equal(server, api.getSnmpString(ApUnits.U1, SytemexOid.OID_SYSLOG_SERVER, sp));
            int time = random.Next(24);
            // The integer primitives follow the same pattern, with an hour of 0-23.
            Assert.Equal(time, api.setSnmpInteger(ApUnits.U1, SytemexOid.FIRMWARE_UPDATE_TIME, time, sp));
            Assert.Equal(time, api.getSnmpInteger(ApUnits.U1, SytemexOid.FIRMWARE_UPDATE_TIME, sp));
        }

        // S13
        [Fact]
        public void CapabilitiesFollowModelAndVersion()
        {
            // Only identification is done. The capability flags follow from u3's model and the
            // Ver2.1.4 version it reports.
            ApItem ap = new ApItem(api.GetApBase(ApUnits.U3, "00:90:fe:00:00:13"));
            Assert.True(ap.IsSplitBulk);
            Assert.True(ap.IsWDSSupport);
            Assert.False(ap.IsMLOSupport);
            Assert.Equal(ApItem.MACFilterModeType.AllowDeny, ap.MacFiliterMode);
            Assert.Equal(FirmwareVersion.AFTER_PHASE2, ap.VersionCheckValue);
            // Ver2.1.4, read at identification, appears here as the number 20104.
            Assert.Equal(20104, ap.VersionValue);
        }

        [Fact]
        public void V3ReadsAndWritesWithAuthenticationAndPrivacy()
        {
            // One default v3 setting serves the identification, the full read, and the writes on
            // u2.
            SnmpVersionParameter v3 = SnmpVersionParameter.GetSnmpV3InitialSetting();
            ApItem ap = Read(ApUnits.U2, v3);
            Assert.Equal(ApBase.ApModel.S1167IW, ap.Model);
            Assert.Contains(ap.SsidList, s => s.Ssid == "apm-2g");
            string server = "192.0.2." + random.Next(100, 200);
            Assert.Equal(server, api.setSnmpString(ApUnits.U2, SytemexOid.OID_SYSLOG_SERVER, server, v3));
            Assert.Equal(server, api.getSnmpString(ApUnits.U2, SytemexOid.OID_SYSLOG_SERVER, v3));
        }

        [Fact]
        public void V3WithMd5AndDesAndTheReportOfAWrongPassword()
        {
            // A second v3 user on u2 with MD5 authentication and DES privacy.
            SnmpVersionParameter v3 = new SnmpVersionParameter
            {
                VersionCode = SnmpVersionParameter.Version.V3, UserName = "md5des", AuthenticationType = SnmpVersionParameter.Authentication.MD5,
                Password = "md5pass12", EncryptionType = SnmpVersionParameter.Encryption.DES, PreSharedKey = "despass12",
            };
            int time = random.Next(24);
            Assert.Equal(time, api.setSnmpInteger(ApUnits.U2, SytemexOid.FIRMWARE_UPDATE_TIME, time, v3));
            Assert.Equal(time, api.getSnmpInteger(ApUnits.U2, SytemexOid.FIRMWARE_UPDATE_TIME, v3));
            v3.Password = "wrongpass12";
            // With a wrong password the integer getter gives -1 instead of throwing.
            Assert.Equal(-1, api.getSnmpInteger(ApUnits.U2, SytemexOid.FIRMWARE_UPDATE_TIME, v3));
        }

        [Fact]
        public void AUnitThatDoesNotAnswerIsNotIdentifiedAndFailsTheRead()
        {
            // Nothing answers at this address, so identification gives null rather than throwing.
            Assert.Null(api.GetApBase(ApUnits.Silent, "00:90:fe:00:00:19"));
            // Built by hand because identification failed, so the full read can still be attempted
            // and must throw.
            ApItem ap = new ApItem(ApUnits.Silent.ToString(), "00:90:fe:00:00:19", "", ApBase.ApModel.BE187M, "WAB-BE187-M", "Ver2.0.1");
            Assert.Throws<ApSytemexInterfaceException>(() => api.UpdateApItem(ap.IPAddressString, ap));
        }
    }

    /// <summary>S12: traps a unit sends, handed to the caller's listener.</summary>
    [Collection("units")]
    public class ApTrapTests : ITrapListener
    {
        /// <summary>
        /// The SNMP trap port. Each listener binds it, and each must be stopped before the next
        /// starts.
        /// </summary>
        const int Port = 162;
        /// <summary>
        /// Signalled by TrapReceiveComplete. Each WaitOne consumes one signal.
        /// </summary>
        readonly AutoResetEvent received = new AutoResetEvent(false);

        /// <summary>
        /// Called by the listener once it has taken a trap; Receive waits on this signal.
        /// </summary>
        public void TrapReceiveComplete()
        {
            received.Set();
        }

        /// <summary>
        /// Hands out the default v3 setting for every peer. The v3 trap test sends with credentials
        /// matching it.
        /// </summary>
        public SnmpVersionParameter V3TrapGetPeer(string ip)
        {
            return SnmpVersionParameter.GetSnmpV3InitialSetting();
        }

        TrapData Receive(IPAddress unit, string options, string trap)
        {
            // A new listener for each call, stopped in the finally block so the port is free for
            // the next test.
            TrapListener listener = new TrapListener(this);
            listener.Start(Port);
            try
            {
                // the listener binds its port on its own thread: send until it hears one
                bool heard = false;
                // Up to five sends, each followed by a one-second wait, so about five seconds at
                // most.
                for (int i = 0; i < 5 && !heard; i++)
                {
                    ApUnits.SendTrap(unit, Port, options, trap);
                    heard = received.WaitOne(1000);
                }
                Assert.True(heard);
                TrapData data = new TrapData();
                // GetData fills data from the listener's queue and reports whether it held a trap.
                Assert.True(listener.GetData(ref data));
                // The sender's address must be the unit's, since snmptrap runs in that unit's
                // namespace.
                Assert.Equal(unit, data.ip);
                return data;
            }
            finally
            {
                listener.Stop();
            }
        }

        // The listener drops datagrams of 70 bytes or less: the v1 enterprise OID is long enough to pass.
        [Fact]
        public void AV1TrapReachesTheListener()
        {
            // The integer value 2 in the varbind becomes the status.
            TrapData data = Receive(ApUnits.U3, "-v 1 -c public", SytemexOid.ROOT + ".1010.1.3.1.2.3.4.5.6.7.8 " + ApUnits.U3 + " 6 1 \"\" " + SytemexOid.TRAP + ".3 i 2");
            Assert.Equal(TRAP_TYPE.LINK_DOWN, data.trapType);
            Assert.Equal(2, data.status);
        }

        [Fact]
        public void AV2cTrapReachesTheListenerAndOneWithoutCallbackQueuesIt()
        {
            // A standard linkDown trap carrying ifIndex 3, which becomes the status.
            TrapData data = Receive(ApUnits.U1, "-v 2c -c public", "0 1.3.6.1.6.3.1.1.5.3 1.3.6.1.2.1.2.2.1.1.3 i 3");
            Assert.Equal(TRAP_TYPE.LINK_DOWN, data.trapType);
            Assert.Equal(3, data.status);

            // With no callback nothing is signalled, so traps only queue and the loop below polls
            // GetData.
            TrapListener quiet = new TrapListener(null);
            quiet.Start(Port);
            try
            {
                // It keeps receiving after the first trap.
                int queued = 0;
                // Up to eight rounds of one send and a 500 ms wait. Each round drains everything
                // queued, and the loop ends once two traps have arrived.
                for (int i = 0; i < 8 && queued < 2; i++)
                {
                    // A standard linkUp trap, so the last trap drained decodes as LINK_UP.
                    ApUnits.SendTrap(ApUnits.U1, Port, "-v 2c -c public", "0 1.3.6.1.6.3.1.1.5.4 1.3.6.1.2.1.2.2.1.1.3 i 1");
                    Thread.Sleep(500);
                    while (quiet.GetData(ref data))
                    {
                        queued++;
                    }
                }
                Assert.True(queued >= 2);
                Assert.Equal(TRAP_TYPE.LINK_UP, data.trapType);
            }
            finally
            {
                quiet.Stop();
            }
        }

        [Fact]
        public void AV3TrapIsDecodedWithThePeersCredentials()
        {
            // An authPriv trap using SHA and AES. The listener can decode it only with the
            // credentials V3TrapGetPeer returns.
            TrapData data = Receive(ApUnits.U2, "-v 3 -u sytemex -l authPriv -a SHA -A 12345678 -x AES -X 12345678", "0 1.3.6.1.6.3.1.1.5.1 1.3.6.1.2.1.1.5.0 s ap-u2");
            Assert.Equal(TRAP_TYPE.COLD_START, data.trapType);
            Assert.Equal(0, data.status);
        }
    }
}
