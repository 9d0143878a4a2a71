/*
 * Options dialog for the web UI protocol and the 24-bit limit on the search subnet. The caller
 * passes the current values in and reads WebProtocolIndex and SearchMask back after the dialog
 * closes. Only OK copies the controls into them, so after Cancel they still hold what was passed
 * in.
 */
using System;
using System.Windows.Forms;

namespace APManagerLite
{
    public partial class FormOption : Form
    {
        public int WebProtocolIndex { get; set; }
        public bool SearchMask { get; set; }

        public FormOption(int index, bool mask)
        {
            InitializeComponent();
            this.WebProtocolIndex = index;
            this.SearchMask = mask;
            // Runs after InitializeComponent, which creates the controls it fills.
            TabAppliInitialize();
        }

        private bool CheckValue(string valueString, string valueName, ref string message, int min, int max)
        {
            bool ret = true;
            int value = 0;
            try
            {
                value = Convert.ToInt32(valueString);
            }
            catch
            {
                message = valueName + "が不正です。";
                ret = false;
            }
            if (value < min || value > max)
            {
                message = valueName + "が範囲外です。";
                ret = false;
            }

            return ret;
        }


        private void TabAppliInitialize()
        {
            checkMaskLimitEnable.Checked = this.SearchMask;
            // The items are rebuilt so that index 0 is http and index 1 is https, matching the
            // stored index.
            comboWebUIProtocol.Items.Clear();
            comboWebUIProtocol.Items.Add("http");
            comboWebUIProtocol.Items.Add("https");
            comboWebUIProtocol.SelectedIndex = this.WebProtocolIndex;
            
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.WebProtocolIndex = comboWebUIProtocol.SelectedIndex;
            this.SearchMask = checkMaskLimitEnable.Checked;

            
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkMaskLimitEnable_CheckStateChanged(object sender, EventArgs e)
        {
            // Unchecking asks for confirmation. On Cancel the box is checked again, which raises
            // this handler once more with Checked true, so no second prompt appears.
            if (checkMaskLimitEnable.Checked == false)
            {
                if (MessageBox.Show("サブネットマスクが24bit未満の場合、端末検索に非常に時間がかかることがあります。よろしいですか？", "注意",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    checkMaskLimitEnable.Checked = true;
                }
            }
        }
    }
}
