/*
 * Runs device discovery on a background thread and reports progress through an IApSearch callback.
 * Settings arrive through write-only properties guarded by lockObject, and doSearch copies them
 * into locals at the start of each round. A round asks TerminalSearch for IP and MAC pairs, starts
 * one task per pair that reads the device over SNMP, waits for every task, then sends
 * ApSearchDone. Periodic mode sleeps in 100 ms steps until the interval has passed, while one-shot
 * mode stops after a single round. Stop clears running, stops the address scan and joins the
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using APManagerApSytemex;
using System.Threading.Tasks;

namespace APManagerApplication
{
    public class ApSearch
    {
        /// <summary>
        /// Each setter stores its value under lockObject. A running search picks it up at the start
        /// of its next round, except the interval, which the wait loop rereads every step.
        /// </summary>
        public string NetworkAddressPart
        {
            set {
                lock (lockObject)
                {
                    networkAddressPart = value;
                }
            }
        }

        public int NetworkAddressMask
        {
            set
            {
                lock (lockObject)
                {
                    networkAddressMask = value;
                }
            }
        }

        public bool SubnetMaskLimitEnable
        {
            set {
                lock (lockObject)
                {
                    subnetMaskLimitEnable = value;
                }
            }
        }

        public bool TerminalSearchEnable
        {
            set
            {
                lock (lockObject)
                {
                    terminalSearchEnable = value;
                }
            }
        }

        public int TerminalSearchInterval
        {
            set
            {
                lock (lockObject)
                {
                    terminalSearchInterval = value;
                }
            }
        }

        public string GetCommunityName
        {
            set
            {
                lock (lockObject)
                {
                    getCommunityName = value;
                }
            }
        }

        public string SetCommunityName
        {
            set
            {
                lock (lockObject)
                {
                    setCommunityName = value;
                }
            }
        }

        public SnmpVersionParameter SnmpVersion
        {
            set {
                    lock (lockObject)
                {
                    // The value is copied into the existing field object, so the field is never
                    // replaced and doSearch can copy from it under the lock.
                    this.snmpVersion.Copy(value);
                }
            }
        }

        public bool UseAutoSNMPv3
        {
            set
            {
                lock (lockObject)
                {
                    this.useAutoSNMPv3 = value;
                }
            }
        }

        /// <summary>
        /// Resets the per-run flags and starts a fresh background thread, which does not keep the
        /// process alive. withoutFirstSearch is cleared so the first round scans.
        /// </summary>
        public void Start(bool isSearchOneShot, IApSearch notify)
        {
            this.canceld = false;
            this.withoutFirstSearch = false;
            this.notify = notify;
            this.isSearchOneShot = isSearchOneShot;
            this.running = true;
            this.thread = new Thread(doSearch);
            this.thread.Name = "AP Search Thread";
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        public void Stop(bool canceld)
        {
            // Stored first so that doSearch passes it to ApSearchFinished.
            this.canceld = canceld;

            // Cleared before the interrupt so every loop in doSearch sees it when woken.
            // tmSearch.Stop makes an address scan in progress return early, Interrupt wakes the
            // 100 ms sleep, and Join waits for the thread to end. When no thread was started, only
            // the flags change.
            running = false;
            if (this.thread != null)
            {
                this.tmSearch.Stop() ;
                this.thread.Interrupt();
                this.thread.Join();
                this.thread = null ;
            }
            System.GC.Collect();
        }

        /// <summary>
        /// SNMPGetタスク作成
        /// </summary>
        /// <param name="tm">TerminalItem</param>
        /// <param name="get">Communityname</param>
        /// <param name="set">Communityname</param>
        /// <param name="useSnmpV3"></param>
        /// <param name="v3Sp"></param>
        /// <returns>Task</returns>
        private Task CreateTask(TerminalItem tm, string get, string set, bool useSnmpV3, SnmpVersionParameter v3Sp)
        {
            // Builds an unstarted task, which doSearch starts. Every attempt goes through act, and
            // an exception from act, whether from GetApBase or the callback, moves on to the
            // fallback version. A failure of the last attempt reaches the outer catch.
            return new Task(() =>
            {
                ApSytemexInterface api = new ApSytemexInterface();
                api.GetCommunityName = get;
                api.SetCommunityName = set;
                api.V3Sp = v3Sp;
                try
                {
                    ApDevice existApDevice = ApListManager.GetInstance().GetDevice(tm.MacAddressString);
                    // A MAC with no saved entry counts as new and starts from a default
                    // SnmpVersionParameter. A saved device starts from the version stored with it.
                    bool isSearchNew = (existApDevice == null) ? true : false;
                    SnmpVersionParameter targetSnmpVersion = (existApDevice == null) ? new SnmpVersionParameter() : existApDevice.SnmpVersion;

                    SnmpVersionParameter automatic = new SnmpVersionParameter();//目標設定値を見つけるまで全てのバージョンを総当たりする
                    
                    //SNMPを取得して条件を満たしたらdelegate呼び出し
                    Action<SnmpVersionParameter> act = (snpmVersionParameter) =>
                    {
                        ApBase apBase = api.GetApBase(IPAddress.Parse(tm.IPAddressString), tm.MacAddressString, snpmVersionParameter);
                        // Results that arrive after Stop cleared running are dropped without a
                        // callback.
                        if (this.notify != null && this.running)
                        {
                            this.notify.ApSearchFound(this.isSearchOneShot, apBase, snpmVersionParameter);
                        }
                    };

                    // Order of attempts: a new device uses automatic, then v3Sp when v3 is on. A
                    // saved device uses its stored version, then, when v3 is on, v3Sp if that
                    // version was V1V2C, otherwise automatic.
                    if (isSearchNew)
                    {
                        if (useSnmpV3)
                        {
                            //見つけた機器についてバージョンを指定してget
                            try
                            {
                                //V1またはV2cが使用できる機器だった場合見つける
                                act(automatic);
                                return;
                            }
                            catch (System.Exception e)
                            {
                                //使用できない機器だった場合、設定したバージョンで見つける
                                act(v3Sp);
                                return;
                            }
                        }
                        else
                        {
                            act(automatic);
                            return;
                        }
                    }
                    else
                    {
                        if (useSnmpV3)
                        {
                            //見つけた機器についてバージョンを指定してget
                            try
                            {
                                //指定したバージョンを見つける
                                act(targetSnmpVersion);
                                return;//成功したら終了
                            }
                            catch (System.Exception e)
                            {
                                //指定したバージョンが取得できなかった場合
                                if(targetSnmpVersion.VersionCode == SnmpVersionParameter.Version.V1V2C)
                                {
                                    act(v3Sp);
                                }
                                else
                                {
                                    act(automatic);
                                }
                                
                                return;
                            }
                        }
                        else
                        {
                            //見つけた機器についてバージョンを指定してget
                            act(targetSnmpVersion);
                            return;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    //SNMPエラー
                    System.Console.WriteLine($"APSearch SNMP get error from {tm.IPAddressString}") ;
                    // Only items built from the fixed IP list carry this MAC string, so only
                    // failures for those addresses are reported as not found. Failures for scanned
                    // devices are just written to the console.
                    if(tm.MacAddressString == "00:00:00:00:00:00")
                    {
                        this.notify.ApSearchNotFound(this.isSearchOneShot, tm.IPAddressString);
                    }
                }
            });
        }

        /// <summary>
        /// メイン処理
        /// </summary>
        public void doSearch()
        {
            var dbgLogger = FileLogger.GetInstance();
            string networkAddressPart;
            int networkAddressMask;
            bool subnetMaskLimitEnable;
            bool terminalSearchEnable;
            int terminalSearchInterval;
            string getCommunityName;
            string setCommunityName;
            var snmpVersion = new SnmpVersionParameter();
            
            // Settings are copied under the lock so that a round uses one consistent set even
            // while setters run.
            lock (this.lockObject)
            {
                networkAddressPart = this.networkAddressPart;
                networkAddressMask = this.networkAddressMask;
                subnetMaskLimitEnable = this.subnetMaskLimitEnable;
                terminalSearchEnable = this.terminalSearchEnable;
                terminalSearchInterval = this.terminalSearchInterval;
                getCommunityName = this.getCommunityName;
                setCommunityName = this.setCommunityName;

                snmpVersion.Copy(this.snmpVersion);
            }

            if (this.notify != null)
            {
                this.notify.ApSearchStarted(this.isSearchOneShot);
            }

            
            // An interrupt that lands outside the guarded Sleep, such as in Task.WaitAll or a
            // thread join inside the scan, leaves through the first catch without
            // ApSearchFinished. Any other exception sends ApSearchFinished with that exception.
            try
            {
                while (running)
                {
                    dbgLogger.WriteLine("APSearch Thread Loop Start");

                    #region 変数類のセット
                    lock (this.lockObject)
                    {
                        networkAddressPart = this.networkAddressPart;
                        networkAddressMask = this.networkAddressMask;
                        subnetMaskLimitEnable = this.subnetMaskLimitEnable;
                        terminalSearchEnable = this.terminalSearchEnable;
                        terminalSearchInterval = this.terminalSearchInterval;
                        getCommunityName = this.getCommunityName;
                        setCommunityName = this.setCommunityName;

                        snmpVersion.Copy(this.snmpVersion);
                    }
                    #endregion

                    #region 機器検索
                    // withoutFirstSearch is true only in the nested call from finally, whose first
                    // round skips the scan the one-shot round has just done.
                    if (!this.withoutFirstSearch)
                    {
                        List<TerminalItem> list = this.tmSearch.Start(networkAddressPart, networkAddressMask, 10, subnetMaskLimitEnable);
                        foreach (TerminalItem terminalItem in list)
                        {
                            dbgLogger.WriteLine($"TerminalSearch result IP:{terminalItem.IPAddressString} MAC:{terminalItem.MacAddressString}");
                        }

                        dbgLogger.WriteLine("APSearch create and wait tasks...");
                        var tasks = new List<Task>();
                        // Once running is false no more tasks are created, but tasks already
                        // started are still waited for.
                        for (int i = 0; i < list.Count && running; ++i)
                        {
                            var task = CreateTask(list[i], getCommunityName, setCommunityName, this.useAutoSNMPv3, snmpVersion);
                            tasks.Add(task);
                            task.Start();
                        }
                        Task.WaitAll(tasks.ToArray());
                        dbgLogger.WriteLine("APSearch tasks ended");

                        if (this.notify != null)
                        {
                            this.notify.ApSearchDone();
                        }
                    }
                    //初回サーチはした後古いやつを消すので、ここでリセット
                    this.withoutFirstSearch = false ;
                    #endregion

                    #region ワンショット？
                    // A one-shot search ends after one round and sends ApSearchFinished; finally
                    // may then carry on as a periodic search.
                    if (this.isSearchOneShot == true)
                    {
                        break;
                    }
                    #endregion

                    #region 次回サーチインターバル待ち
                    DateTime start = DateTime.Now;
                    while (running)
                    {
                        // With periodic search disabled, this loop ends after the current round,
                        // and running becomes false so the outer loop ends too.
                        if (!terminalSearchEnable)
                        {
                            running = false ;
                            break;
                        }

                        TimeSpan diff = DateTime.Now - start;
                        lock (this.lockObject)
                        {
                            terminalSearchInterval = this.terminalSearchInterval;
                        }
                        // Example: an interval of 60 leaves the loop after about 600 steps of 100
                        // ms. An interval of 0 or less starts the next round at once.
                        if (diff.TotalSeconds >= terminalSearchInterval)
                        {
                            break;
                        }

                        // Stop interrupts the sleep and clears running, so the loop ends and
                        // ApSearchFinished is sent.
                        try
                        {
                            Thread.Sleep(100);
                        }
                        catch (ThreadInterruptedException)
                        {
                        }
                    }
                    #endregion
                }
                if (this.notify != null)
                {
                    this.notify.ApSearchFinished(this.isSearchOneShot, this.canceld, null);
                }
            }
            catch (ThreadInterruptedException tie)
            {
                // stop thread
            }
            catch (System.Exception e)
            {
                if (this.notify != null)
                {
                    this.notify.ApSearchFinished(this.isSearchOneShot, this.canceld, e);
                }
            }
            finally
            {
                // 重周防止のための対応
                if (running == true && isSearchOneShot == true)
                {
                    // Reached when a one-shot search ended without Stop. With periodic search
                    // enabled, the same thread goes on as a periodic search by calling doSearch
                    // again. That call sends ApSearchStarted(false), skips the scan in its first
                    // round, waits one interval and then scans every round. Otherwise running is
                    // cleared.
                    if (terminalSearchEnable)
                    {
                        isSearchOneShot = false;
                        canceld = false;
                        withoutFirstSearch = true ;
                        doSearch();
                        withoutFirstSearch = false ;
                    }
                    else
                    {
                        running = false ;
                    }
                }
                // Cleared on every exit, so isRunning reports false once the thread is ending.
                this.running = false ;
            }
        }

        public bool isRunning() { return this.running ; }

        private bool isSearchOneShot;
        private bool running;
        private Thread thread;
        private IApSearch notify;
        private bool canceld;
        /// <summary>
        /// True only while the nested call from finally runs its first round.
        /// </summary>
        private bool withoutFirstSearch;
        private string networkAddressPart;
        private int networkAddressMask;
        private bool subnetMaskLimitEnable;
        private bool terminalSearchEnable;
        private int terminalSearchInterval;
        private string setCommunityName;
        private string getCommunityName;
        private bool useAutoSNMPv3;

        /// <summary>
        /// One TerminalSearch is reused for every round, and Stop calls its Stop to end a scan
        /// early.
        /// </summary>
        private TerminalSearch tmSearch = new TerminalSearch() ;

        /// <summary>
        /// Guards the settings fields and snmpVersion that the setters write and doSearch copies.
        /// </summary>
        private object lockObject = new object();
        private SnmpVersionParameter snmpVersion = new SnmpVersionParameter();
    }
}
