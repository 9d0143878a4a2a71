/*
 * Watches access points for liveness on a background thread and reports the ones that stop
 * answering. Callers on other threads post add, update and remove requests as ApAliveMonitorEvent
 * snapshots to a locked queue. About once a second the monitor thread drains that queue into its
 * MAC-keyed dictionary of ApAliveMonitorItem, then probes each eligible item by ICMP ping or by an
 * SNMP MAC-address read. A failed round raises the item's counter and a good round clears it. When
 * the counter reaches the consecutive threshold, the item is marked TIMEOUT and
 * IApAliveMonitor.ApDisappeared is called on the monitor thread. Start must be called before any
 * probing happens, and Stop ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using APManagerApSytemex;

namespace APManagerApplication
{
    public class ApAliveMonitor
    {
        /// <summary>
        /// Selects the probe used for each item: Ping sends ICMP echoes, and any other value takes
        /// the SNMP branch, which reads the device's MAC.
        /// </summary>
        public enum Type
        {
            Ping,
            Snmp
        }
        /// <summary>
        /// Per-ping timeout in milliseconds, passed to Ping.Send, so a round of four pings to a
        /// silent item can take about 400 ms.
        /// </summary>
        private const int TIMEOUT_VALUE = 100;
        /// <summary>
        /// Loop flag read by the monitor thread at the top of each pass; Start sets it and Stop
        /// clears it.
        /// </summary>
        private bool running;
        private Thread thread;
        private IApAliveMonitor notify;
        /// <summary>
        /// Owned by the monitor thread, which adds and removes entries only while holding the
        /// apEventQueue lock; the keys are the MAC strings carried by the events.
        /// </summary>
        private Dictionary<string, ApAliveMonitorItem> apAliveMonitorDict = new Dictionary<string, ApAliveMonitorItem>();
        /// <summary>
        /// Pending changes from caller threads; this object is also the lock that guards both the
        /// queue and the dictionary's set of entries.
        /// </summary>
        private Queue<ApAliveMonitorEvent> apEventQueue = new Queue<ApAliveMonitorEvent>();
        /// <summary>
        /// Shared interface instance used by the SNMP probe in the monitor loop.
        /// </summary>
        private APManagerApSytemex.ApSytemexInterface iface = APManagerApSytemex.ApSytemexInterface.GetInstance();

        public  ApAliveMonitor(IApAliveMonitor notify)
        {
            this.notify = notify;
        }

        /// <summary>
        /// Enqueues a snapshot of the device's monitoring settings. The dictionary changes only
        /// when the monitor thread next drains the queue, up to about a second later plus any probe
        /// time, and later edits to apDevice are not seen until it is posted again.
        /// </summary>
        public void NotifyUpdateAp(ApDevice apDevice)
        {
            ApAliveMonitorEvent apEvent = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApUpdate,
                apDevice.Status, apDevice.MacAddressString, apDevice.IPAddressString,
                apDevice.AliveSendCount, apDevice.AliveThresholdCount, apDevice.AliveIntervalTime, apDevice.AliveMonitorType,
                apDevice.AliveMonitorFlag, apDevice.ConsecutiveAliveThresholdCount);
            lock (apEventQueue)
            {
                apEventQueue.Enqueue(apEvent);
            }
        }

        public void NotifyUpdateAp(ApDevice[] apDevices)
        {
            // The whole batch is enqueued under one lock, so the monitor thread's drain takes
            // either none of it or all of it in the same pass.
            lock (apEventQueue)
            {
                foreach(ApDevice apDevice in apDevices)
                {
                    ApAliveMonitorEvent apEvent = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApUpdate,
                        apDevice.Status, apDevice.MacAddressString, apDevice.IPAddressString,
                        apDevice.AliveSendCount, apDevice.AliveThresholdCount , apDevice.AliveIntervalTime, apDevice.AliveMonitorType , 
                        apDevice.AliveMonitorFlag, apDevice.ConsecutiveAliveThresholdCount);
                    apEventQueue.Enqueue(apEvent);
                }
            }
        }
        /// <summary>
        /// Posts a removal keyed only by MAC; a MAC that is not in the dictionary when the event is
        /// handled is ignored.
        /// </summary>
        public void NotifyRemoveAp(string macAddress)
        {
            lock (apEventQueue)
            {
                ApAliveMonitorEvent apEvent = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApRemove, macAddress);
                apEventQueue.Enqueue(apEvent);
            }
        }
        public void NotifyRemoveAp(string[] apMacAddrs)
        {
            lock (apEventQueue)
            {
                foreach(string macAddress in apMacAddrs)
                {
                    ApAliveMonitorEvent apEvent = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApRemove, macAddress);
                    apEventQueue.Enqueue(apEvent);
                }
            }
        }

        /// <summary>
        /// Acts on the dictionary directly, not through the queue, under the queue's lock that the
        /// monitor thread holds while it adds and removes entries. An unknown MAC is ignored, and
        /// an item added later starts enabled anyway.
        /// </summary>
        public void NotifyEnableAp(string macAddress)
        {
            lock (apEventQueue)
            {
                if (apAliveMonitorDict.ContainsKey(macAddress))
                {
                    apAliveMonitorDict[macAddress].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Mirror of NotifyEnableAp. A disabled item keeps its entry but is skipped by probing and
        /// has its miss counter held at zero.
        /// </summary>
        public void NotifyDisableAp(string macAddress)
        {
            lock (apEventQueue)
            {
                if (apAliveMonitorDict.ContainsKey(macAddress))
                {
                    apAliveMonitorDict[macAddress].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Creates a new thread on each call and sets running first so the loop does not exit at
        /// once. As a background thread it does not keep the process alive.
        /// </summary>
        public void Start()
        {
            running = true;
            thread = new Thread(new ThreadStart(doAliveMonitor));
            thread.Name = "AP Alive Monitor Thread";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Join waits until the loop sees running false at the top of its next pass, which can take
        /// a full round of probes plus the one-second sleep.
        /// </summary>
        public void Stop()
        {
            running = false;
            if (thread != null)
            {
                thread.Join();
                thread = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// Returns true only for IPStatus.Success; any other status, or any exception from Send,
        /// counts as a miss. The Ping is disposed in finally on every path.
        /// </summary>
        private bool DoPing(string ipAddressString, int timeout)
        {
            Ping pingObj = new Ping();
            try
            {
                PingReply pingResponse = pingObj.Send(ipAddressString, timeout);
                if (pingResponse.Status == IPStatus.Success)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pingObj.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Body of the monitor thread. It waits one second, then repeats passes that apply all
        /// queued events, probe the items and sleep one second.
        /// </summary>
        private void doAliveMonitor()
        {
            // Reference point for the interval schedule: each item's interval is tested against
            // whole seconds elapsed since this moment.
            DateTime startTime = DateTime.Now;
            ApListManager apListManager = ApListManager.GetInstance();
            FileLogger logFile = FileLogger.GetInstance();

            Thread.Sleep(1000);

            while (running)
            {
                // キューからAPの情報を引き出す
                lock (apEventQueue)
                {
                    while (apEventQueue.Count > 0)
                    {
                        ApAliveMonitorEvent apEvent = apEventQueue.Dequeue();
                        switch (apEvent.EventType)
                        {
                            case ApAliveMonitorEventType.ApUpdate:
                                // A new MAC gets a fresh item that starts enabled with its counter
                                // at zero.
                                if (!apAliveMonitorDict.ContainsKey(apEvent.MonitorItem.MacAddressString))
                                {
                                    ApAliveMonitorItem item = new ApAliveMonitorItem(apEvent.MonitorItem);
                                    apAliveMonitorDict.Add(apEvent.MonitorItem.MacAddressString, item);
                                    logFile.WriteLine(string.Format("  AliveMonitor ap information added IP:{0}", apEvent.MonitorItem.IPAddressString));
                                }
                                else
                                {
                                    // A known MAC keeps its existing object and its Enabled
                                    // setting; CopyFrom overwrites the settings and status and
                                    // clears the counter.
                                    ApAliveMonitorItem item = apAliveMonitorDict[apEvent.MonitorItem.MacAddressString];
                                    item.CopyFrom(apEvent.MonitorItem);
                                }
                                break;
                            case ApAliveMonitorEventType.ApRemove:
                                // Removing an unknown MAC, or removing the same MAC a second time,
                                // has no effect.
                                if (apAliveMonitorDict.ContainsKey(apEvent.MonitorItem.MacAddressString))
                                {
                                    logFile.WriteLine(string.Format("  AliveMonitor ap information removed IP:{0}", apAliveMonitorDict[apEvent.MonitorItem.MacAddressString].IPAddressString));
                                    apAliveMonitorDict.Remove(apEvent.MonitorItem.MacAddressString);
                                }
                                break;
                        }
                    }
                }
                // Truncated to whole seconds for the modulo test below.
                TimeSpan elapsedTimeSpan = DateTime.Now - startTime;
                int elapsedSeconds = (int)elapsedTimeSpan.TotalSeconds;
                // Enumerated outside the lock. Entries are added and removed only on this thread,
                // in the drain above; the notify methods only change fields of existing items.
                foreach (KeyValuePair<string,ApAliveMonitorItem> item in apAliveMonitorDict)
                {
                    // Only items that are ALIVE, enabled and flagged, with a nonzero interval, are
                    // probed; the zero check also keeps the modulo below from dividing by zero.
                    // Every other item has its counter cleared, so a later probe starts counting
                    // from zero.
                    if (item.Value.Status == ApStatus.ALIVE && item.Value.AliveIntervalTime != 0 && item.Value.Enabled && item.Value.AliveMonitorFlag) {
                            // Example: with the default 5-second interval, an item is probed on
                            // passes where the elapsed seconds are 5, 10, 15 and so on; passes
                            // that land on other seconds skip it.
                            if (elapsedSeconds % item.Value.AliveIntervalTime == 0)
                            {
                                if (item.Value.Type == ApAliveMonitor.Type.Ping)
                                {
                                    // A round fails only when misses reach AliveThresholdCount.
                                    // With the defaults of 4 sends and threshold 4, all four pings
                                    // must miss; three misses and one reply reset the counter to
                                    // 0.
                                    int missedCount = 0;
                                    for (int i = 0; i < item.Value.AliveSendCount; i++)
                                    {
                                        if (!DoPing(item.Value.IPAddressString, TIMEOUT_VALUE))
                                        {
                                            missedCount++;
                                        }
                                    }
                                    if (missedCount < item.Value.AliveThresholdCount)
                                    {
                                        item.Value.NonActivatedNumber = 0;
                                    }
                                    else
                                    {
                                        item.Value.NonActivatedNumber += 1;
                                    }
                                }
                                else
                                {
                                    // answered stays true only when the device answers with a
                                    // matching MAC, and true resets the counter. Any exception in
                                    // the block sets it false, whether from lookup, SNMP, parsing
                                    // or the thrown TimeoutException, and that counts as a failed
                                    // round.
                                    bool answered = true;
                                    try
                                    {
                                        ApDevice device = apListManager.GetDevice(item.Value.MacAddressString);
                                        // Reads the device's MAC over SNMP at its current IP,
                                        // using the SNMP version stored on its ApDevice. A null
                                        // device throws here, and that counts as a failed round.
                                        string[] macParts = iface.GetMacAddress(item.Value.IPAddressString, 0, device.SnmpVersion).Split(':');
                                        // Anything other than six colon-separated parts is treated
                                        // as no answer.
                                        if (macParts.Length != 6)
                                        {
                                            throw new TimeoutException();
                                        }
                                        // Each part is parsed as hexadecimal, so a one-digit part
                                        // such as 0 is accepted.
                                        byte[] macBytes = {(byte)Convert.ToUInt16(macParts[0], 16), (byte)Convert.ToUInt16(macParts[1], 16), (byte)Convert.ToUInt16(macParts[2], 16), (byte)Convert.ToUInt16(macParts[3], 16),
                                                       (byte)Convert.ToUInt16(macParts[4], 16), (byte)Convert.ToUInt16(macParts[5], 16)};
                                        // The reported MAC is rebuilt as lowercase two-digit hex,
                                        // together with variants whose last byte is one lower and
                                        // one higher. Example: a reply of 0:1a:2b:3c:4d:5e becomes
                                        // 00:1a:2b:3c:4d:5e, and the item matches if its stored
                                        // MAC is that or ends in 5d or 5f.
                                        string actualMacAddrMinus = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", macBytes[0], macBytes[1], macBytes[2],
                                                                    macBytes[3], macBytes[4], macBytes[5] - 1).ToLower();
                                        string actualMacAddr = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", macBytes[0], macBytes[1], macBytes[2],
                                                                macBytes[3], macBytes[4], macBytes[5]).ToLower();
                                        string actualMacAddrPlus = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", macBytes[0], macBytes[1], macBytes[2],
                                                                macBytes[3], macBytes[4], macBytes[5] + 1).ToLower();
                                        // The comparison is exact, so the stored MAC must also be
                                        // lowercase, colon-separated two-digit hex to match.
                                        if (!item.Value.MacAddressString.Equals(actualMacAddrMinus) && !item.Value.MacAddressString.Equals(actualMacAddr) && !item.Value.MacAddressString.Equals(actualMacAddrPlus))
                                        {
                                            throw new TimeoutException();
                                        }
                                    }
                                    catch
                                    {
                                        answered = false;
                                    }
                                    if (answered)
                                    {
                                        item.Value.NonActivatedNumber = 0;
                                    }
                                    else
                                    {
                                        item.Value.NonActivatedNumber += 1;
                                    }
                                }
                                // Checked after every probe round, so with the default
                                // ConsecutiveAliveThresholdCount of 4, the fourth failed round in
                                // a row triggers the timeout. The counter resets and Status
                                // becomes TIMEOUT, so the item is not probed again until an update
                                // event restores ALIVE.
                                if (item.Value.NonActivatedNumber >= item.Value.ConsecutiveAliveThresholdCount)
                                {
                                    logFile.WriteLine(string.Format("AliveMonitor notify disappeared to application IP:{0}", item.Value.IPAddressString));
                                    item.Value.NonActivatedNumber = 0;
                                    item.Value.Status = ApStatus.TIMEOUT;

                                    // Called on the monitor thread, outside the queue lock, once
                                    // for each timeout.
                                    notify.ApDisappeared(item.Value.MacAddressString);
                                }
                            }
                        } else {
                            item.Value.NonActivatedNumber = 0;
                        }
                    }
                // A pass lasts this sleep plus all the probe time, so passes can run longer than
                // one second.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Builds an unstarted Task that runs one probe round for a single item, with its own
        /// ApSytemexInterface and the given community names; the caller has to start it. It updates
        /// only the item's counter and the log, without the threshold check or the notification
        /// done in the monitor loop.
        /// </summary>
        private Task CreateTask(ApAliveMonitorItem item, String get, String set)
        {
            return new Task(() =>
            {
                ApSytemexInterface iface = new ApSytemexInterface();
                FileLogger logFile = FileLogger.GetInstance();

                iface.GetCommunityName = get;
                iface.SetCommunityName = set;

                if (item.Type == ApAliveMonitor.Type.Ping)
                {
                    int missedCount = 0;
                    for (int i = 0; i < item.AliveSendCount; i++)
                    {
                        logFile.WriteLine(string.Format("  AliveMonitor pinging to IP:{0}", item.IPAddressString));
                        if (!DoPing(item.IPAddressString, TIMEOUT_VALUE))
                        {
                            missedCount++;
                        }
                    }
                    logFile.WriteLine(string.Format("  AliveMonitor ping missed count:{0} IP:{1}", missedCount, item.IPAddressString));
                    if (missedCount < item.AliveThresholdCount)
                    {
                        item.NonActivatedNumber = 0;
                    }
                    else
                    {
                        item.NonActivatedNumber++;
                    }
                }
                else
                {
                    bool answered = true;
                    try
                    {
                        ApDevice device = ApListManager.GetInstance().GetDevice(item.MacAddressString);
                        logFile.WriteLine(string.Format("  AliveMonitor SNMP get from IP:{0}", item.IPAddressString));
                        // Unlike the loop, this requires the reported MAC to equal the stored
                        // string exactly, with no normalization and no match on the neighbouring
                        // last byte.
                        if (iface.GetMacAddress(item.IPAddressString, 0, device.SnmpVersion) != item.MacAddressString)
                        {
                            throw new TimeoutException();
                        }
                    }
                    catch
                    {
                        answered = false;
                    }
                    if (answered)
                    {
                        item.NonActivatedNumber = 0;
                    }
                    else
                    {
                        item.NonActivatedNumber++;
                    }
                    logFile.WriteLine(string.Format("  AliveMonitor SNMP get missed count:{0} IP:{1}", item.NonActivatedNumber, item.IPAddressString));
                }
            });
        }
    }

    /// <summary>
    /// Queue message carrying the event type and a snapshot item.
    /// </summary>
    public class ApAliveMonitorEvent
    {
        public ApAliveMonitorEventType EventType;
        public ApAliveMonitorItem MonitorItem;
        /// <summary>
        /// Used for removals: only the MAC is set, and the other item fields keep their defaults.
        /// </summary>
        public ApAliveMonitorEvent(ApAliveMonitorEventType eventType, string macAddress)
        {
            this.EventType = eventType;
            this.MonitorItem = new ApAliveMonitorItem(macAddress);
        }
        public ApAliveMonitorEvent(ApAliveMonitorEventType eventType, ApStatus status, string macAddress, string ipAddress,
            int aliveSendCount, int aliveThresholdCount, int aliveIntervalTime, ApAliveMonitor.Type type, bool aliveMonitorFlag,
            int consecutiveAliveThresholdCount)
        {
            this.EventType = eventType;
            this.MonitorItem = new ApAliveMonitorItem(status, macAddress, ipAddress,
                aliveSendCount, aliveThresholdCount, aliveIntervalTime, type, aliveMonitorFlag, consecutiveAliveThresholdCount);
        }
    }
    /// <summary>
    /// Per-AP monitoring state held in the dictionary. NonActivatedNumber counts consecutive failed
    /// rounds; the other fields are settings copied from ApDevice.
    /// </summary>
    public class ApAliveMonitorItem
    {
        public int NonActivatedNumber;
        public string IPAddressString;
        public string MacAddressString;
        public ApStatus Status;
        public int AliveSendCount;
        public int AliveThresholdCount;
        public int ConsecutiveAliveThresholdCount;
        public int AliveIntervalTime;
        public ApAliveMonitor.Type Type;
        public bool AliveMonitorFlag;
        public bool Enabled;
        public ApAliveMonitorItem(string macAddress)
        {
            this.MacAddressString = macAddress;
        }

        public ApAliveMonitorItem(ApStatus status, string macAddress, string ipAddress,
            int aliveSendCount, int aliveThresholdCount, int aliveIntervalTime, ApAliveMonitor.Type type,
            bool aliveMonitorFlag, int consecutiveAliveThresholdCount)
        {
            this.Status = status;
            this.MacAddressString = macAddress;
            this.IPAddressString = ipAddress;
            this.AliveSendCount = aliveSendCount;
            this.AliveThresholdCount = aliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = consecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.AliveIntervalTime = aliveIntervalTime;
            this.Type = type;
            this.AliveMonitorFlag = aliveMonitorFlag;
            this.Enabled = true;
        }

        /// <summary>
        /// Copy made when an item is first added. The counter starts at zero and Enabled starts
        /// true, whatever the source holds.
        /// </summary>
        public ApAliveMonitorItem(ApAliveMonitorItem src)
        {
            this.Status = src.Status;
            this.IPAddressString = src.IPAddressString;
            this.MacAddressString = src.MacAddressString;
            this.AliveSendCount = src.AliveSendCount;
            this.AliveThresholdCount = src.AliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = src.ConsecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.AliveIntervalTime = src.AliveIntervalTime;
            this.Type = src.Type;
            this.AliveMonitorFlag = src.AliveMonitorFlag;
            this.Enabled = true;
        }

        /// <summary>
        /// Refreshes an existing item. Unlike the copy constructor, it leaves Enabled unchanged, so
        /// an update does not re-enable a disabled AP, but it does clear the miss counter.
        /// </summary>
        public void CopyFrom(ApAliveMonitorItem src)
        {
            this.AliveIntervalTime = src.AliveIntervalTime;
            this.AliveSendCount = src.AliveSendCount;
            this.AliveThresholdCount = src.AliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = src.ConsecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.IPAddressString = src.IPAddressString;
            this.MacAddressString = src.MacAddressString;
            this.Type = src.Type;
            this.AliveMonitorFlag = src.AliveMonitorFlag;
            this.Status = src.Status;
        }
    }

    public class ApDevice : APManagerApSytemex.ApItem
    {
        /// <summary>
        /// XmlIgnore keeps Status out of XML serialization, so a deserialized device holds the
        /// enum's default value.
        /// </summary>
        [XmlIgnore]
        public ApStatus Status;
        public ApAliveMonitor.Type AliveMonitorType;
        public int CloneNumber;

        public string ConfigFileName
        {
            get
            {
                // Example: Name AP1 and MAC 00:1a:2b:3c:4d:5e give AP1(00-1a-2b-3c-4d-5e).cfg; the
                // colons are replaced because Windows file names cannot contain them.
                return Name + "(" + MacAddressString.Replace(":","-") + ").cfg";
            }
        }

        /// <summary>
        /// Defaults: probe every 5 seconds with 4 pings, fail a round when all 4 miss, and report
        /// the AP after 4 failed rounds in a row.
        /// </summary>
        public bool AliveMonitorFlag = true;
        public int AliveSendCount = 4;
        public int AliveThresholdCount = 4;
        public int ConsecutiveAliveThresholdCount = 4;
        public int AliveIntervalTime = 5;

        public ApDevice() : base("", "", "", ApBase.ApModel.NotSupport, "", "") { }

        public ApDevice(string ipAddressString, string macAddressString, string name, ApBase.ApModel model, string modelString, string version)
            : base(ipAddressString, macAddressString, name, model, modelString, version) { }

        public ApDevice(ApBase apBase)
            : base(apBase) { }

        public override string ToString()
        {
            return "Name: " + Name + "\r\nMAC Address: " + MacAddressString + "\r\nIP Address: " + IPAddressString
                + "\r\nModel: " + ModelString + "\r\nVersion: " + Version;
        }

        // クローン生成
        public ApDevice Clone()
        {
            // MemberwiseClone makes a shallow copy; CloneNumber is raised on the copy only, to one
            // above the source's value.
            ApDevice ret = (ApDevice)MemberwiseClone();
            ret.CloneNumber++;
            return ret;
        }

        // i番目のクローンを生成
        public ApDevice Clone(int i)
        {
            // Same shallow copy, with CloneNumber set directly to i.
            ApDevice ret = (ApDevice)MemberwiseClone();
            ret.CloneNumber = i;
            return ret;
        }
    }
}
