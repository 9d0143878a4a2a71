using System;
using System.Reflection;
using System.Windows.Forms;

namespace APManagerLite
{
    public partial class FormAboutBox : Form
    {
        /// <summary>
        /// Shows the product name and the version of this assembly.
        /// </summary>
        public FormAboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // product is null when the assembly has no AssemblyProduct attribute, and the next
            // line then throws, so the attribute is required.
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            labelProductName.Text = product.Product;
            labelVersion.Text = "バージョン " + assembly.GetName().Version.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
