/*
 * Main window that lists the access points found by a network search, filters them and opens their
 * management web pages. On load it fills the network combo from ApNetwork and calls
 * apSearch.Start(false, this), passing itself as the IApSearch callback. ApSearchFound stores each
 * device in apList under a lock, keyed by MAC address, then hands it to updateListviewAp, which
 * moves the work to the UI thread when needed. The list view shows only rows that pass the model
 * and product-name filters, and the filter button replays apList through the same path. A manual
 * one-shot search can replace the regular one, and a 5000 ms timer rebuilds the network combo when
 * the machine's interfaces change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using APManagerApplication;
using APManagerApSytemex;
using System.Text.RegularExpressions;

namespace APManagerLite
{
    public partial class FormMain : Form,IApSearch
    {
        /// <summary>
        /// Web protocol chosen in the options dialog; 0 builds http URLs and any other value builds
        /// https URLs.
        /// </summary>
        private int webProtocolIndex;
        /// <summary>
        /// Mirrors the dialog's subnet mask setting and starts as true; UpdateSerchParameter copies
        /// it into apSearch.SubnetMaskLimitEnable.
        /// </summary>
        private bool searchMaskEnable = true;
        /// <summary>
        /// Holds the selected network; its NetMask and NetworkAddressPart are copied into apSearch
        /// before every Start call.
        /// </summary>
        private ApNetwork apNetwork = new ApNetwork();
        private ApSearch apSearch = new ApSearch();
        /// <summary>
        /// Active filters read by updateListViewApFilter; they change only in the constructor and
        /// when the filter button is clicked, not as the user types.
        /// </summary>
        private string apListFilterModel;
        private string apListFilterProduct; 
        /// <summary>
        /// True while the network combo is filled by code, so its change handler only records the
        /// index instead of asking the user and restarting the search.
        /// </summary>
        private bool formLoading = true;
        /// <summary>
        /// Index restored when the user declines a network change.
        /// </summary>
        private int beforeNetworkSelectedIndex;
        /// <summary>
        /// Set just before the handler reverts the combo, so the change event raised by that revert
        /// is consumed once instead of prompting again.
        /// </summary>
        private bool networkChangeCancel;
        /// <summary>
        /// Every device reported by the search, one entry per MAC address; the search callback
        /// writes it and UI handlers read it, so each access takes lock(apList).
        /// </summary>
        private List<ApDevice> apList = new List<ApDevice>();

        /// <summary>
        /// Shared interface whose community names are set in the constructor and copied into a
        /// fresh instance for each found device.
        /// </summary>
        private ApSytemexInterface apSytemexIf;

        /// <summary>
        /// Column positions in listViewAp, matching the designer's column order and the order in
        /// which subitems are added; they serve as SubItems indexes, Name 0 through Version 4.
        /// </summary>
        private enum ColumnAp
        {
            //# Listview Column
            Name,
            IpAddress,
            MacAddress,
            Model,
            Version,
            MAX
        };
        
        public FormMain()
        {
            InitializeComponent();
            FileLogger.GetInstance().Stop();

            apSytemexIf = ApSytemexInterface.GetInstance();

            apList.Clear();
            // Sets the search parameters before any Start call; the search itself starts in
            // FormMain_Load, once the network list exists.
            UpdateSerchParameter();
            // Starts the interface monitor, which ticks every 5000 ms as set in the designer.
            InterfaceMonitor.Enabled = true;
            //# マニュアル検出開始解除
            toolStripButtonApSearchOneShotStart.Enabled = true;
            toolStripButtonApSearchOneShotStop.Enabled = false;
            toolStripProgressBar.Visible = false;

            //# AP リストフィルタリング
            comboModelListFileter.SelectedIndex = 0;
            // Index 0 is "*", so the initial model filter lets every model through; the text box
            // starts empty, so no name filter applies either.
            apListFilterModel = (string)comboModelListFileter.SelectedItem;
            apListFilterProduct = textAPNameFilter.Text;

            // These names are later copied into the per-device interface created in ApSearchFound.
            apSytemexIf.SetCommunityName = "private";
           apSytemexIf.GetCommunityName = "public";
        }

        //#  検出処理の監視間隔とパラメータの初期化
        //#  本アプリケーションでは、ポーリング監視、終端監視、については非実装
        private void UpdateSerchParameter()
        {
            // Called from the constructor and again after the options dialog closes, so a changed
            // subnet mask setting takes effect on the next Start.
            apSearch.TerminalSearchEnable = false;
            apSearch.TerminalSearchInterval = 60; 
            apSearch.SubnetMaskLimitEnable = searchMaskEnable;
            apSearch.SetCommunityName = "private";
            apSearch.GetCommunityName = "public";
        }

        //# オプション設定ダイアログのオープン
        private void EnableOption()
        {
            // The dialog opens with the current values, and they are read back once it closes.
            FormOption dlg = new FormOption(webProtocolIndex, searchMaskEnable);
            dlg.ShowDialog();
            webProtocolIndex = dlg.WebProtocolIndex;
            searchMaskEnable = dlg.SearchMask;
            dlg.Dispose();

            UpdateSerchParameter();
            //# AP検出処理がディセーブルになっている場合は、有効にする
            if (apSearch.isRunning() == false)
            {
                // When no search is running, a regular search is started on the selected network
                // with the new parameters.
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
        }

        //# リストビューの選択した要素から、ApDeviceリストを作成する
        private ApDevice[] getSelectedApDevices()
        {
            ApDevice[] apDevices;
            int listCount = listViewAp.SelectedItems.Count;
            // Returns null rather than an empty array when nothing is selected; both callers check
            // for null.
            if (listCount == 0)
            {
                return null;
            }
            apDevices = new ApDevice[listCount];
            for (int i = 0; i < listCount; i++)
            {
                // Rows hold only text, so each selected row is matched back to apList by its MAC
                // column; a MAC no longer in apList leaves a null entry, which the callers skip.
                int index = listViewAp.SelectedItems[i].Index;
                string macAddr = listViewAp.Items[index].SubItems[(int)ColumnAp.MacAddress].Text;
                // Locked because ApSearchFound may replace entries from the search callback at the
                // same time.
                lock (apList)
                {
                    apDevices[i] = apList.Find(
		                    x => x.MacAddressString == macAddr
                    );
                }
            }

            return apDevices;
        }

        private delegate void setControlEnabledForApSearchOneShotDelegate(bool searchRunning);
        private void setControlEnabledForApSearchOneShot(bool searchRunning)
        {
            // Invoke, unlike BeginInvoke, runs the update on the UI thread and waits for it, so
            // the controls are in their new state when the call returns.
            if (this.InvokeRequired)
            {
                setControlEnabledForApSearchOneShotDelegate d = setControlEnabledForApSearchOneShot;
                this.Invoke(d, new object[] { searchRunning });
            }
            else
            {
                // While a one-shot runs, the start button, network combo and context menu are
                // disabled and the marquee bar is shown; false restores the idle state.
                toolStripButtonApSearchOneShotStart.Enabled = !searchRunning;
                toolStripButtonApSearchOneShotStop.Enabled = searchRunning;
                toolStripCmbNwSelect.Enabled = !searchRunning;
                toolStripProgressBar.Visible = searchRunning;
                contextMenuStripAp.Enabled = !searchRunning;
                toolStripCmbNwSelect.Enabled = !searchRunning;
                //# 検出中のメッセージ表示
                if (searchRunning == true)
                {
                    toolStripStatusLabelMessage.Text = "AP検出処理実行中";
                }
                else
                {
                    toolStripStatusLabelMessage.Text = "";
                }
            }
        }

        /// <summary>
        /// Turns one character of a wildcard filter into regex: ? becomes any single character, *
        /// any run, and anything else is escaped so it matches literally. For example "AP*1?"
        /// becomes "AP.*1.".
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
                return System.Text.RegularExpressions.Regex.Escape(token);
            }
        } //# static string WildCardMatchEvaluator(Match m)

        //# リストビューのフィルタリング
        private bool updateListViewApFilter(ListViewItem item)
        {
            string filterModel = apListFilterModel;
            string filterProduct = apListFilterProduct;
            // Each character of the product filter goes through WildCardMatchEvaluator; the
            // pattern is not anchored, so "AP*" matches any name that contains "AP" anywhere.
            string regexPattern = System.Text.RegularExpressions.Regex.Replace(filterProduct,
                                    ".",
                                    new MatchEvaluator(WildCardMatchEvaluator)
                                    );
            //# モデル名フィルタリング機能
            if (filterModel.Length != 1)
            {
                // Every model choice except the one-character "*" filters. The two IW series
                // entries keep any row whose model contains their base name, for example
                // "WAB-S300IW" for "WAB-S300IW/IW2_Series"; every other entry needs the model text
                // to equal it exactly.
                if (filterModel.Contains("WAB-S733IW"))
                {
                    if (item.SubItems[(int)ColumnAp.Model].Text.Contains("WAB-S733IW") == false)
                    {
                        return false;                    
                    }
                }
                else if (filterModel.Contains("WAB-S300IW"))
                {
                    if (item.SubItems[(int)ColumnAp.Model].Text.Contains("WAB-S300IW") == false)
                    {
                        return false;
                    }
                }
                else
                {
                    if (item.SubItems[(int)ColumnAp.Model].Text != filterModel)
                    {
                        return false;
                    }
                }
            }
            //# 製品名フィルタリング機能
            if (filterProduct.Length > 0)
            {
                // Reached only when the name filter is not empty.
                if (System.Text.RegularExpressions.Regex.IsMatch(item.SubItems[(int)ColumnAp.Name].Text, regexPattern) == false)
                {
                    return false;
                }
            } //# if (filterProduct.Length > 0)

            // True means the row is kept in, or added to, the list view.
            return true;
        } //# private bool updateListViewApFilter(ListViewItem item)

        private delegate void updateListviewApDelegate(ApDevice apDevice);
        /// <summary>
        /// Adds or refreshes the list view row for one device, keyed by its MAC address.
        /// </summary>
        private void updateListviewAp(ApDevice apDevice)
        {
            if (this.InvokeRequired) //# メインスレッドで処理するかどうか分岐する
            {
                //# 非メインスレッドから呼ばれた時はここに入る.
                //# BeginInvokeメソッドの引数にupdateListviewAp自身を指定し、メインスレッドで更新メソッドを再度呼ばせる
                updateListviewApDelegate d = updateListviewAp;
                // BeginInvoke queues the call without waiting, so the search callback is not held
                // up by the UI.
                this.BeginInvoke(d, new object[]{apDevice});
            }
            else
            {
                //# メインスレッドから呼ばれたと判断するのでそのまま更新させる
                if (apDevice == null)
                {
                    return;
                }
                // A row with the same MAC is overwritten in place; if its new values fail the
                // filter, it is removed, so a refresh can make a row disappear.
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (item.SubItems[(int)ColumnAp.MacAddress].Text == apDevice.MacAddressString)
                    {
                        item.UseItemStyleForSubItems = false;
                        item.SubItems[(int)ColumnAp.Name].Text       = apDevice.Name;
                        item.SubItems[(int)ColumnAp.IpAddress].Text  = apDevice.IPAddressString;
                        item.SubItems[(int)ColumnAp.MacAddress].Text = apDevice.MacAddressString;
                        item.SubItems[(int)ColumnAp.Model].Text      = apDevice.ModelString;
                        item.SubItems[(int)ColumnAp.Version].Text    = apDevice.Version;
                        listViewAp.Update();
                        
                        //# リストビューのフィルタリング
                        if (updateListViewApFilter(item) == false)
                        {
                            item.Remove();
                        }
                        return;
                    }
                }
                // New rows are built in ColumnAp order and added only if they pass the filter;
                // devices filtered out stay in apList and reappear when a later filter lets them
                // through.
                ListViewItem newitem = new ListViewItem(apDevice.Name);
                newitem.ImageIndex = 0;
                newitem.UseItemStyleForSubItems = false;
                newitem.SubItems.Add(apDevice.IPAddressString);
                newitem.SubItems.Add(apDevice.MacAddressString);
                newitem.SubItems.Add(apDevice.ModelString);
                newitem.SubItems.Add(apDevice.Version);

                //# リストビューのフィルタリング
                if (updateListViewApFilter(newitem) == true)
                {
                    listViewAp.Items.Add(newitem);
                }
            }//# if (this.InvokeRequired) //# メインスレッドで処理するかどうか分岐する
        }

         //# AP検出モードが選択された場合は、ここにくることは無い
        private void initializeApStatusListviewAp()
        {
            // Unlike the one-shot start, which clears only the view, this also empties apList.
            apList.Clear();
            listViewAp.Items.Clear();
            listViewAp.Update();
        }
        
        private void toolStripCmbNwSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During form load or a combo rebuild, only the current index is remembered.
            if (formLoading == true)
            {
                this.beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;
            }
            else
            {
                // Entered through the revert at the end of the No path: moving from index 0 to 2
                // and answering No sets the flag and selects 0 again, which comes back here,
                // clears the flag and leaves the search alone.
                if (networkChangeCancel == true)
                {
                    networkChangeCancel = false;
                }
                else
                {
                    if (MessageBox.Show(
                        "対象のネットワークを変更します。よろしいですか？",
                        "確認",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        networkChangeCancel = true;
                        toolStripCmbNwSelect.SelectedIndex = beforeNetworkSelectedIndex;
                        return;
                    }
                    beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;
                    // The search is started again on the new network.
                    apNetwork.NetworkAddress = toolStripCmbNwSelect.SelectedItem.ToString();
                    // The search is stopped before its network parameters are replaced.
                    apSearch.Stop(false);
                    apSearch.NetworkAddressMask = apNetwork.NetMask;
                    apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                    apSearch.Start(false, this);
                }
            }
        }

        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosed, whose handler stops the search.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(),
                   "致命的なエラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
        }

        private void toolStripMenuItemToolOption_Click(object sender, EventArgs e)
        {
            EnableOption();
        }

        private void tToolStripMenuItemHelpVersion_Click(object sender, EventArgs e)
        {
            FormAboutBox dlg = new FormAboutBox();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void toolStripButtonOption_Click(object sender, EventArgs e)
        {
            EnableOption();
        }

        private void toolStripButtonApSearchOneShotStart_Click(object sender, EventArgs e)
        {
            try
            {
                //# マニュアル検出開始
                listViewAp.Items.Clear();
                // The view is emptied but apList is kept, and the regular search is stopped before
                // the one-shot run begins.
                apSearch.Stop(false);

                setControlEnabledForApSearchOneShot(true);

                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                // True starts the one-shot run; ApSearchFinished restores the controls when it
                // completes without being cancelled.
                apSearch.Start(true, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                "AP検出開始エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                // A failed start puts the controls back to idle so the user can try again.
                setControlEnabledForApSearchOneShot(false);
                contextMenuStripAp.Enabled = true;
            }
        }

        private void toolStripButtonApSearchOneShotStop_Click(object sender, EventArgs e)
        {
            try
            {
                //# マニュアル検出開始解除
                apSearch.Stop(true);
                // After the one-shot is stopped, the controls go idle and the regular search
                // resumes on the same network.
                setControlEnabledForApSearchOneShot(false);

                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                "AP検出停止エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                setControlEnabledForApSearchOneShot(false);
            }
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
                    Process.Start((webProtocolIndex == 0 ? "http" : "https") + "://" + ipAddress + "/");
                }
            }
        }

        private void listViewAp_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The ascending flag for the clicked column flips on each click, so a second click on
            // the same column reverses the order.
            if (ListViewItemSorter.ListViewApAscending[e.Column] == true)
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = false;
            }
            else
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = true;
            }
            // Assigning a new sorter makes the ListView sort its items with it right away.
            this.listViewAp.ListViewItemSorter = new ListViewItemSorter(e.Column);
            string[] keyArray = new string[this.listViewAp.Items.Count];
            for (int i = 0; i < keyArray.Length; i++)
            {
                keyArray[i] = this.listViewAp.Items[i].SubItems[(int)ColumnAp.MacAddress].Text;
            }
        } //# private void listViewAp_ColumnClick(object sender, ColumnClickEventArgs e)

        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedIndex to 0 raises the change handler while formLoading is still
                // true, so it only records index 0. With no networks, that assignment throws, the
                // error is shown and the combo is disabled.
                string[] networks = this.apNetwork.InitializeNetworkAddress();
                toolStripCmbNwSelect.Items.AddRange(networks);
                toolStripCmbNwSelect.SelectedIndex = 0;

                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
                // Called once directly so the Version column fills the remaining width before any
                // user resize.
                FormMain_Resize(this, null);

                // From here on, a change in the network combo prompts the user.
                formLoading = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                toolStripCmbNwSelect.Enabled = false;            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            //# 処理内容終了
            apSearch.Stop(false);
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            int scrollBarWidth;

            scrollBarWidth = 20;
            // The Version column takes the width the other four leave, less 20 for the vertical
            // scroll bar. With a client width of 1072 and the designer widths 190+120+150+140=600,
            // it becomes 1072-600-20=452.
            listViewAp.Columns[(int)ColumnAp.Version].Width =
                listViewAp.ClientSize.Width
                - listViewAp.Columns[(int)ColumnAp.Name].Width
                - listViewAp.Columns[(int)ColumnAp.IpAddress].Width
                - listViewAp.Columns[(int)ColumnAp.MacAddress].Width
                - listViewAp.Columns[(int)ColumnAp.Model].Width
                - scrollBarWidth;
        }

        private void buttonApListFilter_Click(object sender, EventArgs e)
        {
            //# リストビューの選択アイテムをクリア
            listViewAp.SelectedItems.Clear();
            //# 製品フィルタリングの更新
            apListFilterModel = (string)comboModelListFileter.SelectedItem;
            // Filtering is applied again: every device in apList is passed through
            // updateListviewAp on the UI thread, so matching rows are added or refreshed and rows
            // that now fail are removed.
            apListFilterProduct = textAPNameFilter.Text;
            //# APリストマップデータに基づいてフィルタリングしなおしてリストビューを再表示する
            lock (apList)
            {
                // The lock is held for the whole pass, so ApSearchFound cannot change apList
                // partway through.
                foreach (ApDevice apdevice in apList)
                {
                    updateListviewAp(apdevice);
                }
            }
        } //# private void buttonApListFilter_Click(object sender, EventArgs e)

        //# AP Web を開くコンテキストメニュー（events from FormMain.designer.cs)
        private void OpenWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does the same as the toolbar web button, reached from the list view's context menu.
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
                    Process.Start((webProtocolIndex == 0 ? "http" : "https") + "://" + ipAddress + "/");
                }
            }
        } //# private void OpenWebToolStripMenuItem_Click(object sender, EventArgs e) 

        /// <summary>
        /// IApSearch callback that needs no work here, like ApSearchNotFound and ApSearchDone.
        /// </summary>
        public void ApSearchStarted(bool isOheShot)
        {
        }

        public void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null)
        {
            // Called by the search for each device it finds, possibly away from the UI thread.
            string macAddrString = apBase.MacAddressString;
            ApDevice apDevice = new ApDevice(apBase);
            // The status of the stored entry, when there is one, is taken before it is replaced,
            // so the check below can tell whether this callback changed it.
            ApStatus apStatus = apDevice.Status;
            lock (apList)
            {
                int index = -1;
                //# AP検出情報を更新する。
                index = apList.FindIndex(
                    x => x.MacAddressString == apBase.MacAddressString
                );
                if (index >= 0)
                {
                    apStatus = apList[index].Status;
                    apList.RemoveAt(index);
                }
                // A device already in the list is replaced, not added twice, so apList holds at
                // most one entry per MAC.
                apList.Add(apDevice);
            }

            //# 別スレッドで上の変数とネットワーク検出操作中の変数が衝突しないようにする,
            //# コールバック関数が時間掛かるようならスレッドの問題も考えないといけない！
            var updateIf = new ApSytemexInterface();
            updateIf.SetCommunityName = apSytemexIf.SetCommunityName;
            updateIf.GetCommunityName = apSytemexIf.GetCommunityName;
            // UpdateApItem gets the device's IP, the device and the SNMP parameters passed in by
            // the search; it runs outside the lock.
            updateIf.UpdateApItem(apDevice.IPAddressString, apDevice, sp);
            // The stored entry is this same object, so it becomes ALIVE as well, and a later find
            // of the same MAC reads ALIVE as its previous status.
            apDevice.Status = ApStatus.ALIVE;
            FileLogger.GetInstance().WriteLine(
                string.Format("APF UPDATESTS IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                                apDevice.IPAddressString,apDevice.MacAddressString,
                                apDevice.ModelString,apDevice.Version, apDevice.Status));
            
            updateListviewAp(apDevice);

            // The INSERTLOG line is written when the status changed or during a one-shot run. For
            // example, a second regular find of a device compares ALIVE with ALIVE and writes only
            // the UPDATESTS line, while each find in a one-shot run writes both.
            if ((apStatus != apDevice.Status) || (isOheShot == true))
            {
                FileLogger.GetInstance().WriteLine(
                    string.Format("APF INSERTLOG IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                                    apDevice.IPAddressString,apDevice.MacAddressString,
                                    apDevice.ModelString,apDevice.Version, apDevice.Status));
            }

        } //# public void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null)

        public void ApSearchNotFound(bool isOneShot, string ipAddress)
        {
        }

        public void ApSearchFinished(bool isOheShot, bool canceld, Exception ex)
        {

            // Only a one-shot that ran to completion restores the controls here; a cancelled one
            // is reset by the stop button, and a regular search leaves them alone.
            if (!canceld && isOheShot)
            {
                setControlEnabledForApSearchOneShot(false);
            }
        }

        public void ApSearchDone()
        {
 
        }

        /// <summary>
        /// Each tick re-reads the machine's networks and compares them with the combo entries; a
        /// failed read counts as no networks.
        /// </summary>
        private void InterfaceMonitor_Tick(object sender, EventArgs e)
        {
            string[] netAddress;

            try
            {
                netAddress = apNetwork.InitializeNetworkAddress();
            }
            catch
            {
                netAddress = new string[0];
            }
            List<string> itemList = new List<string>();

            for (int i = 0; i < toolStripCmbNwSelect.Items.Count; i++)
            {
                itemList.Add((string)toolStripCmbNwSelect.Items[i]);
            }
            string[] items = itemList.ToArray();
            if (ApNetwork.Compare(netAddress, items) == false)
            {
                // The timer is stopped while the message box is open, because ticks keep arriving
                // during a modal dialog and would stack more boxes.
                InterfaceMonitor.Enabled = false;
                if (MessageBox.Show(
                    "ネットワークインターフェース構成が変更されました。"
                    + "インターフェースを変更する場合は、"
                    + "リストボックスより再度選択してください。",
                    "インターフェース" + "構成変更検出",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information) == DialogResult.OK)
                {
                    try
                    {
                        // The networks are read again once the box closes, since they may have
                        // changed while it was open.
                        netAddress = apNetwork.InitializeNetworkAddress();
                    }
                    catch
                    {
                        netAddress = new string[0];
                    }
                    string selText = (string)toolStripCmbNwSelect.SelectedItem;
                    // This suppresses the change prompt while the list is rebuilt. apNetwork is not
                    // set here: InitializeNetworkAddress has moved it to the first network, the
                    // one selected below, if the chosen one is gone.
                    formLoading = true;
                    toolStripCmbNwSelect.Items.Clear();
                    toolStripCmbNwSelect.Items.AddRange(netAddress);

                    // With an empty list nothing is selected. Otherwise index 0 is chosen first,
                    // then the previous text wherever it now sits: if it moved to index 2, index 2
                    // is selected.
                    if (netAddress.Length != 0)
                    {
                        toolStripCmbNwSelect.SelectedIndex = 0;
                        for (int i = 0; i < toolStripCmbNwSelect.Items.Count; i++)
                        {
                            if (selText == (string)toolStripCmbNwSelect.Items[i])
                            {
                                toolStripCmbNwSelect.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    formLoading = false;

                    // Monitoring resumes only once the combo has been rebuilt.
                    InterfaceMonitor.Enabled = true;
                }
            }
        }

    } //#   partial public class FormMain : Form,IApSearch
} //# namespace APManagerLite
