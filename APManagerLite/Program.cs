/*
 * Starts the application and supplies the comparer that sorts its AP list view. ListViewItemSorter
 * compares one column of two ListViewItems and reads that column's sort direction from a static
 * array shared by all sorter instances. Main runs FormMain on an STA thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using APManagerApSytemex;
using APManagerLite.Properties;

namespace APManagerLite
{
    class ListViewItemSorter : System.Collections.IComparer
    {
        private int col;
        /// <summary>
        /// One direction flag per column index 0 to 4, where true means ascending; columns past 4
        /// compare as equal.
        /// </summary>
        public static bool[] ListViewApAscending = new bool[5];

        public static uint IPAddressToUInt32(IPAddress address)
        {
            byte [] byteArray = address.GetAddressBytes();
            return ((uint)byteArray[0] << 24) + ((uint)byteArray[1] << 16) + ((uint)byteArray[2] << 8) + (uint)byteArray[3];
        }

        public ListViewItemSorter()
        {
            col = 0;
        }
        public ListViewItemSorter(int column)
        {
            col = column;
        }
        public int Compare(object x, object y)
        {
            if (col > ListViewApAscending.Length - 1)
            {
                return 0;
            }
            // Column 1 is parsed as an IP address; the other columns use String.Compare on their
            // text.
            if (col == 1)
            {
                if (ListViewApAscending[col])
                {
                    return IPAddressToUInt32(IPAddress.Parse(((ListViewItem)x).SubItems[col].Text)).CompareTo(
                        IPAddressToUInt32(IPAddress.Parse(((ListViewItem)y).SubItems[col].Text)));
                }
                else
                {
                    return IPAddressToUInt32(IPAddress.Parse(((ListViewItem)x).SubItems[col].Text)).CompareTo(
                        IPAddressToUInt32(IPAddress.Parse(((ListViewItem)y).SubItems[col].Text))) * -1;
                }
            }
            else
            {
                if (ListViewApAscending[col])
                {
                    return (String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
                }
                else
                {
                    return -1 * (String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text));
                }
            }
        }
    }

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
