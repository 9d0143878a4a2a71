/*
 * Main window of the access-point search tool. It fills a combo box with network addresses from
 * ApNetwork, runs an ApSearch over the selected network, and receives results through the
 * IApSearch callbacks. Each found device is merged into apList by MAC address and mirrored into
 * listViewAp. The callbacks run on the search thread, so UI changes are marshalled with Invoke or
 * BeginInvoke. A background search (Start(false, this)) is started on load, after a network
 * change, after the options dialog when none is running, and after a manual stop, while the Start
 * button runs a one-shot search (Start(true, this)).
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using APManagerApplication;
using APManagerApSytemex;

namespace APManagerLite
{
    public partial class FormMain : Form, IApSearch
    {
        /// <summary>
        /// Order of the columns in listViewAp. Each value is used as a SubItems index, so the order
        /// must match the columns added in InitializeComponent: Name, IP, MAC, Model, Version.
        /// </summary>
        private enum ColumnAp
        {
            Name,
            IpAddress,
            MacAddress,
            Model,
            Version,
            MAX,
        }

        /// <summary>
        /// 0 opens device pages over http; any other value uses https. It is read back from
        /// FormOption.
        /// </summary>
        private int webProtocolIndex = 0;
        /// <summary>
        /// Copied into ApSearch.SubnetMaskLimitEnable by UpdateSerchParameter.
        /// </summary>
        private bool searchMaskEnable = true;
        private string apListFilterModel;
        private string apListFilterProduct;
        private ApNetwork apNetwork = new ApNetwork();
        private ApSearch apSearch = new ApSearch();
        /// <summary>
        /// Combo index to restore when the user declines a network change.
        /// </summary>
        private int beforeNetworkSelectedIndex = 0;
        /// <summary>
        /// Set just before the combo index is restored programmatically, so that the
        /// SelectedIndexChanged raised by the restore is ignored exactly once.
        /// </summary>
        private bool networkChangeCancel = false;
        /// <summary>
        /// While true, combo selection changes only record the index, with no prompt and no search
        /// restart. It is true during FormMain_Load and while InterfaceMonitor_Tick rebuilds the
        /// list.
        /// </summary>
        private bool formLoading = true;
        private ApSytemexInterface apSytemexIf;
        /// <summary>
        /// Holds the found devices, with one entry per MAC address. It is locked on every access
        /// because ApSearchFound writes it from the search thread while UI handlers read it.
        /// </summary>
        private List<ApDevice> apList = new List<ApDevice>();


        public FormMain()
        {
            // Must run first, because the lines below use the controls it creates.
            InitializeComponent();

            APManagerApplication.FileLogger.GetInstance().Stop();

            apSytemexIf = ApSytemexInterface.GetInstance();

            apList.Clear();

            // Applies the default search settings before any Start call, so the first search in
            // FormMain_Load uses them.
            UpdateSerchParameter();

            InterfaceMonitor.Enabled = true;

            toolStripButtonApSearchOneShotStart.Enabled = true;
            toolStripButtonApSearchOneShotStop.Enabled = false;
            toolStripProgressBar.Visible = false;

            // Uses the same community names that UpdateSerchParameter gives apSearch.
            // ApSearchFound copies these values onto a fresh interface for each device.
            apSytemexIf.SetCommunityName = "private";
            apSytemexIf.GetCommunityName = "public";
        }

        /// <summary>
        /// Re-applied after the options dialog so a changed search mask reaches apSearch. Periodic
        /// terminal search stays off here, and its interval is fixed at 60 seconds.
        /// </summary>
        private void UpdateSerchParameter()
        {
            apSearch.TerminalSearchEnable = false;
            apSearch.TerminalSearchInterval = 60; // 60秒間隔
            apSearch.SubnetMaskLimitEnable = searchMaskEnable;
            apSearch.SetCommunityName = "private";
            apSearch.GetCommunityName = "public";
        }

        /// <summary>
        /// Shows the options dialog modally and takes back the protocol and mask choices before
        /// disposing it. A search that is already running is not restarted here; a new background
        /// search starts only when none is running.
        /// </summary>
        private void EnableOption()
        {
            FormOption formOption = new FormOption(
                webProtocolIndex, searchMaskEnable);
            formOption.ShowDialog();

            webProtocolIndex = formOption.WebProtocolIndex;
            searchMaskEnable = formOption.SearchMask;
            formOption.Dispose();

            UpdateSerchParameter();

            if (!apSearch.isRunning())
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }

        }

        /// <summary>
        /// Handles three cases: during loading it records the index, right after a cancelled change
        /// it swallows the event raised by the restore, and otherwise it asks the user to confirm.
        /// </summary>
        private void toolStripCmbNwSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoading)
            {
                beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;
                return;
            }

            if (networkChangeCancel)
            {
                networkChangeCancel = false;
                return;
            }

            if (MessageBox.Show("対象のネットワークを変更します。よろしいですか？",
                "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // The flag must be set before the index is restored, because the assignment raises
                // this handler again.
                networkChangeCancel = true;
                toolStripCmbNwSelect.SelectedIndex = beforeNetworkSelectedIndex;
                return;
            }

            beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;
            // NetMask and NetworkAddressPart are read from apNetwork only after this assignment,
            // so the restarted search uses the newly chosen network.
            apNetwork.NetworkAddress = toolStripCmbNwSelect.SelectedItem.ToString();

            // The search is started again on the new network.
            apSearch.Stop(false);
            apSearch.NetworkAddressMask = apNetwork.NetMask;
            apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
            apSearch.Start(false, this);
       }

        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "致命的なエラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripMenuItemToolOption_Click(object sender, EventArgs e)
        {
            EnableOption();
        }

        private void tToolStripMenuItemHelpVersion_Click(object sender, EventArgs e)
        {
            FormAboutBox formAboutBox = new FormAboutBox();
            formAboutBox.ShowDialog();
            formAboutBox.Dispose();
        }
        
        private void toolStripButtonOption_Click(object sender, EventArgs e)
        {
            EnableOption();
        }

        /// <summary>
        /// Clears the list, stops the background search, disables the controls, then starts a
        /// one-shot search. If any step throws, the controls are put back to their idle state.
        /// </summary>
        private void toolStripButtonApSearchOneShotStart_Click(object sender, EventArgs e)
        {
            try
            {
                listViewAp.Items.Clear();
                apSearch.Stop(false);
                setControlEnabledForApSearchOneShot(true);

                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(true, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AP検出開始エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                setControlEnabledForApSearchOneShot(false);
                contextMenuStripAp.Enabled = true;
            }
        }

        /// <summary>
        /// Stop(true) ends the one-shot search. The background search is then resumed on the same
        /// network.
        /// </summary>
        private void toolStripButtonApSearchOneShotStop_Click(object sender, EventArgs e)
        {
            try
            {
                // 手動停止
                apSearch.Stop(true);
                setControlEnabledForApSearchOneShot(false);

                // 自動開始
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AP検出停止エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                setControlEnabledForApSearchOneShot(false);
            }

        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns an array of the same length
        /// as the selection, holding the apList entry whose MAC matches the row's MAC column. An
        /// entry is null when no device matches, and callers skip those.
        /// </summary>
        private ApDevice[] getSelectedApDevices()
        {
            int count = listViewAp.SelectedItems.Count;
            if (count == 0)
            {
                return null;
            }

            ApDevice[] apDevices = new ApDevice[count];
            for (int i = 0; i < count; i++)
            {
                int macColumn = (int)ColumnAp.MacAddress;
                int selectNo = listViewAp.SelectedItems[i].Index;
                string macAddr = listViewAp.Items[selectNo].SubItems[macColumn].Text;
                // The lock is taken per lookup because ApSearchFound may be replacing entries at
                // the same moment.
                lock (apList)
                {
                    apDevices[i] = apList.Find(x => x.MacAddressString == macAddr);
                }
            }

            return apDevices;
        }

        private void toolStripButtonWeb_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices;

            apDevices = getSelectedApDevices();
            if (apDevices != null)
            {
                foreach (ApDevice apDevice in apDevices)
                {
                    if (apDevice == null)
                    {
                        continue;
                    }
                    string ipAddress = apDevice.IPAddressString;
                    System.Diagnostics.Process.Start(
                        (webProtocolIndex == 0 ? "http" : "https") +
                        "://" + ipAddress + "/");
                }
            }
        }

        // AP検出一覧のJIS第一水準のソート処理
        // https://www.atmarkit.co.jp/ait/articles/0504/19/news030.html参考
        private void listViewAp_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Flips the per-column ascending flag kept in the static
            // ListViewItemSorter.ListViewApAscending, so each click on a column reverses its
            // order.
            if (ListViewItemSorter.ListViewApAscending[e.Column])
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = false;
            }
            else
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = true;
            }

            // Assigning a sorter to ListView sorts the items at once, using the flag that was just
            // toggled.
            listViewAp.ListViewItemSorter = new ListViewItemSorter(e.Column);

            string[] itemKeys = new string[listViewAp.Items.Count];
            for (int i = 0; i < itemKeys.Length; i++)
            {
                itemKeys[i] = listViewAp.Items[i].SubItems[(int)ColumnAp.MacAddress].Text;
            }
        }

        /// <summary>
        /// The initial SelectedIndex = 0 runs while formLoading is still true, so it only records
        /// the index. If no addresses are returned, that assignment throws, the message is shown
        /// and the combo box is disabled.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                string[] nwAddresses = apNetwork.InitializeNetworkAddress();
                toolStripCmbNwSelect.Items.AddRange(nwAddresses);
                toolStripCmbNwSelect.SelectedIndex = 0;

                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);

                // Sizes the Version column once before the first user resize.
                FormMain_Resize(this, null);
                formLoading = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripCmbNwSelect.Enabled = false;
            }
        }


        /// <summary>
        /// Stops the background search so that no callbacks arrive after the form has closed.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            apSearch.Stop(false);
        }

        /// <summary>
        /// Gives the Version column whatever width the other four columns and a 20-pixel scroll bar
        /// leave. For example, a client width of 710 gives 710 − 190 − 120 − 150 − 140 − 20 = 90.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // スクロールバーの幅を確保
            int sbWidth = 20;

            listViewAp.Columns[(int)ColumnAp.Version].Width =
                listViewAp.ClientSize.Width - 
                listViewAp.Columns[(int)ColumnAp.Name].Width - 
                listViewAp.Columns[(int)ColumnAp.IpAddress].Width - 
                listViewAp.Columns[(int)ColumnAp.MacAddress].Width - 
                listViewAp.Columns[(int)ColumnAp.Model].Width -
                sbWidth;
        }


        /// <summary>
        /// Switches the toolbar between the running and the idle state. When called from the search
        /// thread through ApSearchFinished, it is re-run on the UI thread with Invoke, which waits
        /// until the update is done.
        /// </summary>
        private void setControlEnabledForApSearchOneShot(bool searchRunning)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new setControlEnabledForApSearchOneShotDelegate(setControlEnabledForApSearchOneShot),
                    new object[] {
                        searchRunning
                    });
            }
            else
            {
                toolStripButtonApSearchOneShotStart.Enabled = !searchRunning;
                toolStripButtonApSearchOneShotStop.Enabled = searchRunning;
                toolStripCmbNwSelect.Enabled = !searchRunning;
                toolStripProgressBar.Visible = searchRunning;
                contextMenuStripAp.Enabled = !searchRunning;
                toolStripCmbNwSelect.Enabled = !searchRunning;

                if (searchRunning)
                {
                    toolStripStatusLabelMessage.Text =
                        "AP検出処理実行中";
                }
                else
                {
                    toolStripStatusLabelMessage.Text = "";
                }
            }
        }

        /// <summary>
        /// MatchEvaluator that turns one wildcard token into regex text: "?" becomes ".", "*"
        /// becomes ".*", and any other token is escaped so it matches literally.
        /// </summary>
        private static string WildCardMatchEvaluator(Match m)
        {
            string token = m.Value;
            if (token.Equals("?"))
            {
                return ".";
            }
            else if (token.Equals("*"))
            {
                return ".*";
            }
            else
            {
                return Regex.Escape(token);
            }
        }

        /// <summary>
        /// Returns true for every item, so every device is kept in or added to the list.
        /// </summary>
        private Boolean updateListViewApFilter(ListViewItem item)
        {

            return true;
        }

        private delegate void setControlEnabledForApSearchOneShotDelegate(bool searchRunning);

        /// <summary>
        /// Adds or updates the row for one device, matched by MAC text. From the search thread it
        /// is posted with BeginInvoke, so the caller does not wait for the row to be drawn.
        /// </summary>
        private void updateListviewAp(ApDevice apDevice)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new updateListviewApDelegate(updateListviewAp),
                    new object[] { apDevice });
            }
            else
            {
                if (apDevice == null)
                {
                    return;
                }

                // すでに登録済み？
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (item.SubItems[(int)ColumnAp.MacAddress].Text
                        == apDevice.MacAddressString)
                    {
                        // Turning this off lets each subitem keep its own style instead of taking
                        // the row's style.
                        item.UseItemStyleForSubItems = false;
                        item.SubItems[(int)ColumnAp.Name].Text = apDevice.Name;
                        item.SubItems[(int)ColumnAp.IpAddress].Text = apDevice.IPAddressString;
                        item.SubItems[(int)ColumnAp.MacAddress].Text = apDevice.MacAddressString;
                        item.SubItems[(int)ColumnAp.Model].Text = apDevice.ModelString;
                        item.SubItems[(int)ColumnAp.Version].Text = apDevice.Version;


                        // ListViewを更新する
                        listViewAp.Update();

                        if (!updateListViewApFilter(item))
                        {
                            item.Remove();
                        }

                        return;
                    }
                }



                // 追加
                ListViewItem newItem = new ListViewItem(apDevice.Name);//主キーの列
                newItem.ImageIndex = 0;

                newItem.UseItemStyleForSubItems = false;
                newItem.SubItems.Add(apDevice.IPAddressString);
                newItem.SubItems.Add(apDevice.MacAddressString);
                newItem.SubItems.Add(apDevice.ModelString);
                newItem.SubItems.Add(apDevice.Version);

                if (updateListViewApFilter(newItem))
                {
                    listViewAp.Items.Add(newItem);
                }
            }
        }
        private delegate void updateListviewApDelegate(ApDevice apDevice);

        /// <summary>
        /// Empties both the device list and the rows, so the data and the view stay in step.
        /// </summary>
        private void initializeApStatusListviewAp()
        {
            apList.Clear();

            listViewAp.Items.Clear();
            listViewAp.Update();
        }


        #region IApSearch実装

        /// <summary>
        /// AP機器の検出スレッドが開始した時点で呼び出されます。
        /// </summary>
        public void ApSearchStarted(bool isOheShot)
        {
            // 検索スレッドから呼ばれる（UIスレッドではない）
        }

        /// <summary>
        /// AP機器が検出された時点で呼び出されます。
        /// </summary>
        public void ApSearchFound(bool isOheShot, ApBase apBase,
            SnmpVersionParameter sp = null)
        {
            string mac = apBase.MacAddressString;
            // A new ApDevice is built for every report. For a MAC not yet in apList, before stays
            // at this new object's initial status.
            ApDevice apDevice = new ApDevice(apBase);

            // The stored entry's status, when there is one, taken before it is replaced. The
            // INSERTLOG line is written only when the status changes, or on a one-shot run.
            ApStatus before = apDevice.Status;

            //  データ更新

            lock (apList)
            {
                // apList は、macAdressがユニークなリストにマージする。
                int idx = -1;
                // Removing and re-adding keeps one entry per MAC, with the latest report at the
                // end. The added object is the same instance that is filled in and marked ALIVE
                // below, so readers of apList see those changes.
                idx = apList.FindIndex(x => x.MacAddressString == apBase.MacAddressString);
                if (idx >= 0)
                {
                    before = apList[idx].Status;
                    apList.RemoveAt(idx);
                }

                apList.Add(apDevice);
            }

            // A separate interface instance is made per call, with the shared instance's community
            // names copied onto it. It receives the device's IP, the device and the optional SNMP
            // parameters.
            ApSytemexInterface apSytemexIfLocal = new ApSytemexInterface();
            apSytemexIfLocal.SetCommunityName = apSytemexIf.SetCommunityName;
            apSytemexIfLocal.GetCommunityName = apSytemexIf.GetCommunityName;
            apSytemexIfLocal.UpdateApItem(apDevice.IPAddressString, apDevice, sp);


            // Set after UpdateApItem, so the UPDATESTS line always logs ALIVE.
            apDevice.Status = ApStatus.ALIVE;

            APManagerApplication.FileLogger.GetInstance().WriteLine(
                string.Format("APF UPDATESTS IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                    apDevice.IPAddressString,
                    apDevice.MacAddressString,
                    apDevice.ModelString,
                    apDevice.Version,
                    apDevice.Status
                )
            );

            updateListviewAp(apDevice);

            // The non-short-circuit | evaluates both sides. INSERTLOG is written when the status
            // differs from before, or on any one-shot run.
            if (before != apDevice.Status | isOheShot)
            {
                APManagerApplication.FileLogger.GetInstance().WriteLine(
                    string.Format("APF INSERTLOG IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                        apDevice.IPAddressString,
                        apDevice.MacAddressString,
                        apDevice.ModelString,
                        apDevice.Version,
                        apDevice.Status
                    )
                );
            }
            
        }

        public void ApSearchNotFound(bool isOneShot, string ipAddress)
        {
        }

        /// <summary>
        /// AP機器の検出スレッドが終了した時点で呼び出されます。
        /// </summary>
        /// <param name="canceld">AP機器検出スレッドがユーザ操作によって中断された場合 true</param>
        /// <param name="ex">AP機器検出スレッドが例外発生によって中断された場合 例外オブジェクトを通知</param>
        public void ApSearchFinished(bool isOheShot, bool canceld, Exception ex)
        {
            // Only a one-shot search that ended without being cancelled restores the controls
            // here. A manual stop already restores them in its own click handler.
            if (!canceld & isOheShot)
            {
                setControlEnabledForApSearchOneShot(false);
            }
        }

        /// <summary>
        /// AP機器の検出スレッドの１巡が終了した時点で呼び出されます。
        /// </summary>
        public void ApSearchDone()
        {
        }
        #endregion

        /// <summary>
        /// Re-sends every stored device through updateListviewAp while holding the apList lock.
        /// Rows are updated in place by MAC, so no duplicates are created.
        /// </summary>
        private void buttonApListFilter_Click(object sender, EventArgs e)
        {
            listViewAp.SelectedItems.Clear();

            lock (apList)
            {
                foreach (ApDevice apInformation in apList)
                {
                    updateListviewAp(apInformation);
                }
            }
        }

        /// <summary>
        /// Same behaviour as the toolbar Web button, applied to the rows selected in the list.
        /// </summary>
        private void OpenWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices;

            apDevices = getSelectedApDevices();
            if (apDevices != null)
            {
                foreach (ApDevice apDevice in apDevices)
                {
                    if (apDevice == null)
                    {
                        continue;
                    }
                    string ipAddress = apDevice.IPAddressString;
                    System.Diagnostics.Process.Start(
                        (webProtocolIndex == 0 ? "http" : "https") +
                        "://" + ipAddress + "/");
                }
            }
        }

        /// <summary>
        /// Re-reads the network addresses on each timer tick (every 5000 ms) and compares them with
        /// the combo contents. A read failure counts as an empty list, which differs from any
        /// non-empty list and so triggers the rebuild.
        /// </summary>
        private void InterfaceMonitor_Tick(object sender, EventArgs e)
        {

            string[] newNetworkList;
            try
            {
                newNetworkList = apNetwork.InitializeNetworkAddress();
            }
            catch
            {
                newNetworkList = new string[0];
            }

            List<string> oldNetworkLis = new List<string>();
            for (int i = 0; i < toolStripCmbNwSelect.Items.Count; i++)
            {
                oldNetworkLis.Add((string)toolStripCmbNwSelect.Items[i]);
            }

            string[] oldLists = oldNetworkLis.ToArray();


            if (!ApNetwork.Compare(newNetworkList, oldLists))
            {
                // The timer is stopped so no further ticks arrive while the modal message box is
                // open.
                InterfaceMonitor.Enabled = false;
                if (MessageBox.Show(
                    "ネットワークインターフェース構成が変更されました。インターフェースを変更する場合は、リストボックスより再度選択してください。",
                    "インターフェース構成変更検出",
                        MessageBoxButtons.OK, MessageBoxIcon.Information)
                    == DialogResult.OK)
                {
                    try
                    {
                        // The addresses are read again because the interface set may have changed
                        // while the message box was open.
                        newNetworkList = apNetwork.InitializeNetworkAddress();
                    }
                    catch
                    {
                        newNetworkList= new string[0];
                    }


                    string beforeSelected = (string)toolStripCmbNwSelect.SelectedItem;
                    // With formLoading set, the index changes below only record the index. The
                    // running search and apNetwork keep their previous network until the user
                    // picks one.
                    formLoading = true;

                    toolStripCmbNwSelect.Items.Clear();
                    toolStripCmbNwSelect.Items.AddRange(newNetworkList);
                    // With an empty list the combo box keeps no selection, because setting index 0
                    // would throw.
                    if (newNetworkList.Length != 0)
                    {
                        toolStripCmbNwSelect.SelectedIndex = 0;
                        // Reselects the earlier network if it is still present; otherwise index 0
                        // stays selected.
                        for (int i = 0; i < toolStripCmbNwSelect.Items.Count; i++)
                        {
                            if (beforeSelected == (string)toolStripCmbNwSelect.Items[i])
                            {
                                toolStripCmbNwSelect.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    formLoading = false;
                    InterfaceMonitor.Enabled = true;

                }
                else
                {
                    return;
                }

            }
        }
    }
}
