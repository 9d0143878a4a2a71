/*
 * Tests FormMain's filter, options dialog, web command, version dialog, exit, and network
 * switching through the form's own controls. Each test builds the form on an STA thread with
 * FormMainTests.OnStaThread and shows it, which starts the background search. The tests read the
 * form's private fields with Ui.Get and answer each modal window with Ui.Answering, in the order
 * the windows open. Some tests change the machine for their duration: they start an extra unit
 * through a shell script, or add addresses to the bridge in the "apm" network namespace. A finally
 * block undoes each change so that later tests see the usual three units and one address.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using APManagerApplication;
using APManagerLite;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The program's jobs other than the search, each through its own handlers on a FormMain
    /// created as Program.Main creates it (see SearchTests for the search).
    /// </summary>
    public class ProgramJobsTests
    {
        /// <summary>
        /// Shows a FormMain and waits until its background search has listed count units.
        /// </summary>
        private static void WithListedUnits(int count, Action<FormMain> body)
        {
            // The form has to be created, pumped and closed on the same thread.
            FormMainTests.OnStaThread(() =>
            {
                using (FormMain form = new FormMain())
                {
                    form.Show();
                    // WaitFor pumps messages while it polls, which lets the search's results reach
                    // the list; without the pumping, the rows would never fill.
                    Ui.WaitFor(() => Ui.Rows(form).Length == count, 60);
                    body(form);
                    form.Close();
                }
            });
        }

        private static void Ip(string args)
        {
            // A setup command that fails stops the test here, rather than showing up later as a
            // confusing mismatch.
            Assert.Equal(0, ApUnits.Run("ip", args));
        }

        [Fact]
        public void FilterNarrowsTheRowsByModelAndNameWildcard()
        {
            // u4, a WAB-S733IW2 on loopback, is found through the static list.
            Assert.Equal(0, ApUnits.Run("/bin/sh", ApUnits.Stubs + "/ap/unit.sh start u4 udp:127.0.0.14:161"));
            // The finally block stops u4 even when an assertion throws, so the other tests still
            // find three units.
            try
            {
                // Four rows are the three SearchTests.Units plus u4, which is reached only through
                // the static list at 127.0.0.14.
                Ui.WithStaticList("127.0.0.14", () => WithListedUnits(4, form =>
                {
                    // Sets the model box and the name box, clicks Filter, and returns the first
                    // word of each sorted row, which is the unit's name.
                    Func<string, string, string[]> filter = (model, name) =>
                    {
                        Ui.Get<ComboBox>(form, "comboModelListFileter").SelectedItem = model;
                        Ui.Get<TextBox>(form, "textAPNameFilter").Text = name;
                        Ui.Get<Button>(form, "buttonApListFilter").PerformClick();
                        return Ui.Rows(form).Select(row => row.Split(' ')[0]).ToArray();
                    };

                    Assert.Equal(new[] { "ap-u2" }, filter("WAB-S1167IW", ""));
                    Assert.Empty(filter("WAB-S1167", ""));  // a model entry matches exactly
                    // The series entry covers u4's WAB-S733IW2.
                    Assert.Equal(new[] { "ap-u4" }, filter("WAB-S733IW/IW2_Series", ""));
                    // "?" matches one character and "*" matches any run, so "?p-*3" matches ap-u3
                    // and no other name.
                    Assert.Equal(new[] { "ap-u3" }, filter("*", "?p-*3"));
                    // "*" with an empty name brings back all four rows, so the filter does not
                    // narrow the rows for good.
                    Assert.Equal(new[] { "ap-u1", "ap-u2", "ap-u3", "ap-u4" }, filter("*", ""));
                }));
            }
            finally
            {
                // Cleanup ignores the exit code so that it cannot hide the test's own failure.
                ApUnits.Run("/bin/sh", ApUnits.Stubs + "/ap/unit.sh stop u4");
            }
        }

        [Fact]
        public void OptionsSaveOrCancelTheProtocolAndMaskLimitAndTheWebCommandOpensTheSelectedRows()
        {
            WithListedUnits(SearchTests.Units.Length, form =>
            {
                ToolStripButton web = Ui.Get<ToolStripButton>(form, "toolStripButtonWeb");
                ToolStripButton options = Ui.Get<ToolStripButton>(form, "toolStripButtonOption");
                ApSearch search = Ui.Get<ApSearch>(form, "apSearch");
                // Reads the values that are actually in effect: the form's web protocol index and
                // the search's mask-limit flag. It does not read the dialog's controls.
                Func<object[]> used = () => new object[] { Ui.Get<int>(form, "webProtocolIndex"), Ui.Get<bool>(search, "subnetMaskLimitEnable") };

                // Nothing selected: nothing to open. A selected row: Mono 6.8 cannot shell-execute
                // a URL, so reaching the launch throws there.
                web.PerformClick();
                // Selects the second row, so the web command has an address to open.
                Ui.Get<ListView>(form, "listViewAp").Items[1].Selected = true;
                Assert.Throws<Win32Exception>(() => web.PerformClick());
                Assert.Throws<Win32Exception>(() => Ui.Get<ToolStripMenuItem>(form, "OpenWebToolStripMenuItem").PerformClick());

                // A click on the mask box changes its CheckState (Mono raises CheckStateChanged for
                // that, not for Checked).
                Func<Form, CheckBox> mask = dialog => Ui.Get<CheckBox>(dialog, "checkMaskLimitEnable");
                bool keptOnCancel = false;
                Assert.Equal(new object[] { 0, true }, used());
                // Clearing the mask box raises a warning. Cancel there leaves the box checked, and
                // OK on a second try accepts the change. Answering records a window again whenever
                // it comes back on top after another window, which is why the options dialog
                // appears three times in the titles.
                string[] titles = Ui.Answering(() => options.PerformClick(),
                    dialog => { Ui.Get<ComboBox>(dialog, "comboWebUIProtocol").SelectedIndex = 1; mask(dialog).CheckState = CheckState.Unchecked; },
                    warning => warning.DialogResult = DialogResult.Cancel,
                    dialog => { keptOnCancel = mask(dialog).Checked; mask(dialog).CheckState = CheckState.Unchecked; },
                    warning => warning.DialogResult = DialogResult.OK,
                    dialog => Ui.Get<Button>(dialog, "buttonSave").PerformClick()).ToArray();
                Assert.Equal(new[] { "オプション設定", "注意", "オプション設定", "注意", "オプション設定" }, titles);
                Assert.True(keptOnCancel);
                // Saving applies protocol index 1 and turns the mask limit off.
                Assert.Equal(new object[] { 1, false }, used());

                Ui.Answering(() => options.PerformClick(), dialog =>
                {
                    Ui.Get<ComboBox>(dialog, "comboWebUIProtocol").SelectedIndex = 0;
                    mask(dialog).CheckState = CheckState.Checked;
                    Ui.Get<Button>(dialog, "buttonCancel").PerformClick();
                });
                // Cancel discards both changes, so the values saved earlier still hold.
                Assert.Equal(new object[] { 1, false }, used());
            });
        }

        [Fact]
        public void VersionDialogOpensAndClosesAndExitStopsTheSearch()
        {
            FormMainTests.OnStaThread(() =>
            {
                FormMain form = new FormMain();
                form.Show();  // Load starts the background search
                string product = null;
                // The About box is answered by reading its product label and pressing OK. The
                // single title shows that no other window opened.
                string[] titles = Ui.Answering(() => Ui.Get<ToolStripMenuItem>(form, "tToolStripMenuItemHelpVersion").PerformClick(), about =>
                {
                    product = Ui.Get<Label>(about, "labelProductName").Text;
                    Ui.Get<Button>(about, "buttonOK").PerformClick();
                }).ToArray();
                Assert.Single(titles);
                Assert.False(string.IsNullOrEmpty(product));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormAboutBox);

                ApSearch search = Ui.Get<ApSearch>(form, "apSearch");
                // The search runs before Exit and is stopped once the form is gone.
                Assert.True(search.isRunning());
                Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemFileExit").PerformClick();
                Assert.True(form.IsDisposed);
                Assert.False(search.isRunning());
            });
        }

        [Fact]
        public void NetworkChangeAsksFirstAndTheInterfaceWatchRebuildsTheBoxKeepingTheChoice()
        {
            // Second and third addresses on the LAN's bridge in the program's namespace, for the
            // time of the test.
            Ip("-n apm addr add 192.0.2.2/24 dev apmbr");
            // The added addresses are removed in the finally block even when the test fails.
            try
            {
                FormMainTests.OnStaThread(() =>
                {
                    using (FormMain form = new FormMain())
                    {
                        ToolStripComboBox box = Ui.Get<ToolStripComboBox>(form, "toolStripCmbNwSelect");
                        ApNetwork network = Ui.Get<ApNetwork>(form, "apNetwork");
                        form.Show();
                        // The box lists the bridge's addresses as "address/prefix", in the order
                        // the system gives them.
                        Assert.Equal(new[] { "192.0.2.1/24", "192.0.2.2/24" }, box.Items.Cast<string>());

                        // A pick in the drop-down sets the hosted ComboBox's index (Mono's
                        // ToolStripComboBox.SelectedIndex setter selects its item again afterwards).
                        Assert.Equal(new[] { "確認" }, Ui.Answering(() => box.ComboBox.SelectedIndex = 1, question => question.DialogResult = DialogResult.No));
                        Assert.Equal(0, box.SelectedIndex);
                        Assert.Equal("192.0.2.1", network.NetworkAddressPart);
                        Ui.Answering(() => box.ComboBox.SelectedIndex = 1, question => question.DialogResult = DialogResult.Yes);
                        Assert.Equal(1, box.SelectedIndex);
                        Assert.Equal("192.0.2.2", network.NetworkAddressPart);
                        // The search runs again, on the new network.
                        ApSearch search = Ui.Get<ApSearch>(form, "apSearch");
                        // After Yes, the search is given the new address part and restarted.
                        Assert.Equal("192.0.2.2", Ui.Get<string>(search, "networkAddressPart"));
                        Assert.True(search.isRunning());

                        Ip("-n apm addr add 192.0.2.3/24 dev apmbr");
                        Assert.Single(Ui.Answering(() => Ui.WaitFor(() => box.Items.Count == 3, 15), notice => notice.DialogResult = DialogResult.OK));
                        Assert.Equal("192.0.2.2/24", box.SelectedItem);
                        Assert.Equal("192.0.2.2", network.NetworkAddressPart);

                        // When the chosen network is gone, the box and the network fall back to
                        // the first one, and the one-shot search sweeps it.
                        Ip("-n apm addr del 192.0.2.2/24 dev apmbr");
                        // Removing the chosen address makes the watch fall back to the first item,
                        // for both the box and ApNetwork.
                        Assert.Single(Ui.Answering(() => Ui.WaitFor(() => box.Items.Count == 2, 15), notice => notice.DialogResult = DialogResult.OK));
                        Assert.Equal("192.0.2.1/24", box.SelectedItem);
                        Assert.Equal("192.0.2.1", network.NetworkAddressPart);
                        Ui.Get<ToolStripButton>(form, "toolStripButtonApSearchOneShotStart").PerformClick();
                        Assert.Equal("192.0.2.1", Ui.Get<string>(search, "networkAddressPart"));
                        form.Close();
                    }
                });
            }
            finally
            {
                ApUnits.Run("ip", "-n apm addr del 192.0.2.3/24 dev apmbr");
                ApUnits.Run("ip", "-n apm addr del 192.0.2.2/24 dev apmbr");
            }
        }
    }
}
