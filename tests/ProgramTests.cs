/*
 * Tests that FormMain's Load fills the network box from ApNetwork, that ApNetwork lists the
 * addresses of the interfaces that are up and keeps a listed choice, that Compare is
 * order-sensitive, and that the list sorter treats IP text as numbers. OnStaThread is shared with
 * the other test classes, which run their forms through it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using APManagerApplication;
using APManagerLite;
using Xunit;

namespace APManager.Tests
{
    public class FormMainTests
    {
        // Forms run on an STA thread, as Program.Main runs them; what the body throws is thrown here.
        internal static void OnStaThread(Action body)
        {
            // The body's exception is caught on the worker thread and rethrown here, so that xUnit
            // sees the failure on its own thread.
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            // The apartment state can only be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                // ExceptionDispatchInfo rethrows the exception with its original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        [Fact]
        public void LoadFillsTheNetworkBoxFromApNetwork()
        {
            // The expected list is computed independently, through a fresh ApNetwork, and then
            // compared with what Load put into the box.
            string[] networks = new ApNetwork().InitializeNetworkAddress();
            Assert.NotEmpty(networks);  // with none, Load stops on a message box

            string[] shown = null;
            int selected = -1;
            bool enabled = false;
            OnStaThread(() =>
            {
                using (FormMain form = new FormMain())
                {
                    form.Show();  // raises Load
                    // The bar and the box are found by their designer names through the Controls
                    // and Items collections.
                    ToolStrip bar = (ToolStrip)form.Controls["toolStripMain"];
                    ToolStripComboBox box = (ToolStripComboBox)bar.Items["toolStripCmbNwSelect"];
                    shown = box.Items.Cast<string>().ToArray();
                    selected = box.SelectedIndex;
                    enabled = box.Enabled;  // Load's error path disables it
                    form.Close();
                }
            });

            Assert.Equal(networks, shown);
            Assert.Equal(0, selected);
            Assert.True(enabled);
        }
    }

    public class ApNetworkTests
    {
        /// <summary>
        /// Builds the same "address/prefix" text that the items use, so the current choice can be
        /// compared with an item directly.
        /// </summary>
        private static string Current(ApNetwork network)
        {
            return network.NetworkAddressPart + "/" + network.NetMask;
        }

        [Fact]
        public void ItemsAreTheUpIPv4AddressesWithPrefixAndTheChoiceStaysWhileListed()
        {
            ApNetwork network = new ApNetwork();
            string[] items = network.InitializeNetworkAddress();

            // The kernel's own "address/prefix" view of the interfaces that are up.
            Process ip = Process.Start(new ProcessStartInfo("ip", "-4 -o addr show up") { UseShellExecute = false, RedirectStandardOutput = true });
            string kernel = ip.StandardOutput.ReadToEnd();
            ip.WaitForExit();
            Assert.NotEmpty(items);
            Assert.All(items, item => Assert.Contains(" inet " + item + " ", kernel));
            Assert.DoesNotContain(items, item => IPAddress.IsLoopback(IPAddress.Parse(item.Split('/')[0])));
            Assert.Equal(items[0], Current(network));

            // A choice that is still listed survives a rebuild of the list.
            network.NetworkAddress = items[items.Length - 1];
            network.InitializeNetworkAddress();
            Assert.Equal(items[items.Length - 1], Current(network));

            // The setter splits "address/prefix" into its two parts. Because this address is on no
            // interface, the rebuild falls back to items[0].
            network.NetworkAddress = "198.51.100.7/16";
            Assert.Equal("198.51.100.7", network.NetworkAddressPart);
            Assert.Equal(16, network.NetMask);
            network.InitializeNetworkAddress();
            Assert.Equal(items[0], Current(network));
        }

        [Fact]
        public void CompareIsTrueOnlyForTheSameItemsInTheSameOrder()
        {
            string[] list = { "192.0.2.1/24", "198.51.100.1/24" };
            Assert.True(ApNetwork.Compare(list, new[] { "192.0.2.1/24", "198.51.100.1/24" }));
            Assert.False(ApNetwork.Compare(list, new[] { "192.0.2.1/24" }));
            // Only the prefix differs here, so Compare checks each item's full text.
            Assert.False(ApNetwork.Compare(list, new[] { "192.0.2.1/24", "198.51.100.1/25" }));
        }
    }

    public class ListViewItemSorterTests
    {
        [Fact]
        public void IpColumnSortsByNumberAndTheFlagFlipsTheDirection()
        {
            ListViewItem nine = new ListViewItem(new[] { "b", "192.0.2.9" });
            ListViewItem ten = new ListViewItem(new[] { "a", "192.0.2.10" });
            ListViewItemSorter sorter = new ListViewItemSorter(1);

            // ListViewApAscending is a static array indexed by column, so the flag is shared by
            // every sorter for that column.
            ListViewItemSorter.ListViewApAscending[1] = true;
            Assert.True(sorter.Compare(nine, ten) < 0);  // as text, .10 would come first
            ListViewItemSorter.ListViewApAscending[1] = false;
            Assert.True(sorter.Compare(nine, ten) > 0);
        }
    }
}
