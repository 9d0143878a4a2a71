using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using APManagerLite;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// Drives the program's forms on their STA thread (FormMainTests.OnStaThread).
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The form's field of that name: its controls, as the designer names them, or its state.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Pumps the thread's messages until done holds.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs act and answers the modal windows (dialogs, message boxes) it opens, one answer each
        /// in turn, from a timer that the modal loops keep pumping; a window left without an answer
        /// is closed. Returns the windows' titles.
        /// </summary>
        public static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            List<string> titles = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form last = null;
            Exception error = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top == null || top == last)
                    {
                        return;
                    }
                    last = top;
                    titles.Add(top.Text);
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                    // Later, so that a window the answer opens gets this timer too.
                    top.BeginInvoke(new Action(() =>
                    {
                        try { answer(top); } catch (Exception ex) { error = ex; top.Close(); }
                    }));
                };
                timer.Start();
                act();
            }
            if (error != null)
            {
                throw error;
            }
            return titles;
        }

        /// <summary>
        /// The rows of the program's list, each as "name address MAC model version", sorted.
        /// </summary>
        public static string[] Rows(FormMain form)
        {
            return Get<ListView>(form, "listViewAp").Items.Cast<ListViewItem>()
                .Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
                .OrderBy(row => row, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Writes the static address list for the time of body, then deletes it (the file is shared).
        /// </summary>
        public static void WithStaticList(string addresses, Action body)
        {
            string file = Const.GetCommonAppPath(Const.STATIC_AP_LIST);
            File.WriteAllText(file, addresses + "\n");
            try
            {
                body();
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    public class SearchTests : IApSearch
    {
        // u1-u3 as the program lists them; h1 (192.0.2.99) has a MAC of no listed vendor.
        internal static readonly string[] Units =
        {
            "ap-u1 192.0.2.11 00:90:fe:00:00:11 WAB-BE187-M Ver2.0.1",
            "ap-u2 192.0.2.12 00:90:fe:00:00:12 WAB-S1167IW Ver2.0.2",
            "ap-u3 192.0.2.13 00:90:fe:00:00:13 WAB-M1775-PS Ver2.1.4",
        };

        [Fact]
        public void TerminalSearchKeepsTheVendorMacsOfTheNetworkAndAddsTheStaticList()
        {
            TerminalSearch search = new TerminalSearch();
            List<TerminalItem> found = null;
            // Stop part way, while ARP threads wait for the result lock: the sweep returns nothing
            // and the interrupted threads end without an exception (one that escapes a thread
            // ends the program).
            ConcurrentQueue<object> escaped = new ConcurrentQueue<object>();
            UnhandledExceptionEventHandler handler = (sender, e) => escaped.Enqueue(e.ExceptionObject);
            AppDomain.CurrentDomain.UnhandledException += handler;
            try
            {
                Thread stopped = new Thread(() => found = search.Start("192.0.2.77", 24, 10, true));
                lock (Ui.Get<object>(search, "resultLock"))
                {
                    stopped.Start();
                    Thread.Sleep(1500);
                    search.Stop();
                }
                stopped.Join();
                Thread.Sleep(1500);
            }
            finally
            {
                AppDomain.CurrentDomain.UnhandledException -= handler;
            }
            Assert.Empty(found);
            Assert.Empty(escaped);

            // An address outside the swept network: it is listed without ARP, with no MAC.
            Ui.WithStaticList("127.0.0.14", () => found = search.Start("192.0.2.77", 24, 10, true));

            Assert.Equal(new[] { "192.0.2.11 00:90:fe:00:00:11", "192.0.2.12 00:90:fe:00:00:12", "192.0.2.13 00:90:fe:00:00:13", "127.0.0.14 00:00:00:00:00:00" },
                         found.Select(t => t.IPAddressString + " " + t.MacAddressString));
        }

        readonly BlockingCollection<string> events = new BlockingCollection<string>();
        public void ApSearchStarted(bool isOheShot) { events.Add("started"); }
        public void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null) { events.Add("found " + apBase.MacAddressString); }
        public void ApSearchNotFound(bool isOneShot, string ipAddress) { events.Add("not found " + ipAddress); }
        public void ApSearchFinished(bool isOheShot, bool canceld, Exception ex) { events.Add("finished " + canceld); }
        public void ApSearchDone() { events.Add("done"); }

        // L1: a continuous search reports each unit once a pass; Stop during the wait for the next
        // pass ends it with ApSearchFinished.
        [Fact]
        public void ApSearchReportsTheUnitsOfAPassAndStopEndsTheContinuousSearch()
        {
            ApSearch search = new ApSearch();
            search.NetworkAddressPart = "192.0.2.1";
            search.NetworkAddressMask = 24;
            search.SubnetMaskLimitEnable = true;
            search.TerminalSearchEnable = true;
            search.TerminalSearchInterval = 60;
            search.GetCommunityName = "public";
            search.SetCommunityName = "private";
            search.Start(false, this);

            List<string> seen = new List<string>();
            string item;
            while (events.TryTake(out item, 60000) && item != "done")
            {
                seen.Add(item);
            }
            Assert.Equal("done", item);
            Assert.Equal(new[] { "found 00:90:fe:00:00:11", "found 00:90:fe:00:00:12", "found 00:90:fe:00:00:13", "started" }, seen.OrderBy(e => e, StringComparer.Ordinal));

            search.Stop(true);
            Assert.False(search.isRunning());
            Assert.True(events.TryTake(out item, 1000));
            Assert.Equal("finished True", item);
        }

        [Fact]
        public void TheProgramListsTheUnitsAtStartAndOnTheOneShotSearchAndStopRestartsTheSearch()
        {
            FormMainTests.OnStaThread(() =>
            {
                using (FormMain form = new FormMain())
                {
                    ToolStripButton start = Ui.Get<ToolStripButton>(form, "toolStripButtonApSearchOneShotStart");
                    ToolStripButton stop = Ui.Get<ToolStripButton>(form, "toolStripButtonApSearchOneShotStop");
                    ToolStripComboBox network = Ui.Get<ToolStripComboBox>(form, "toolStripCmbNwSelect");
                    ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelMessage");
                    ToolStripProgressBar progress = Ui.Get<ToolStripProgressBar>(form, "toolStripProgressBar");
                    Func<bool[]> controls = () => new[] { start.Enabled, stop.Enabled, network.Enabled, progress.Visible };

                    form.Show();  // Load starts the background search
                    Ui.WaitFor(() => Ui.Rows(form).Length == Units.Length, 60);
                    Assert.Equal(Units, Ui.Rows(form));

                    start.PerformClick();
                    Assert.Empty(Ui.Rows(form));
                    Assert.Equal(new[] { false, true, false, true }, controls());
                    Assert.Equal("AP検出処理実行中", status.Text);
                    Ui.WaitFor(() => start.Enabled, 60);  // ApSearchFinished
                    Assert.Equal(Units, Ui.Rows(form));
                    Assert.Equal(new[] { true, false, true, false }, controls());
                    Assert.Equal("", status.Text);

                    start.PerformClick();
                    stop.PerformClick();
                    Assert.Equal(new[] { true, false, true, false }, controls());
                    Assert.True(Ui.Get<ApSearch>(form, "apSearch").isRunning());
                    Ui.WaitFor(() => Ui.Rows(form).Length == Units.Length, 60);
                    form.Close();
                }
            });
        }
    }
}
