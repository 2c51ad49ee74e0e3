/*
 * Shows a fixed-size About dialog whose title and labels the constructor fills from resources and
 * Client.version.
 */
using System;
using System.Windows.Forms;

namespace vision_csharp_prj
{
    public partial class AboutUs : Form
    {
        public AboutUs()
        {
            InitializeComponent();
            Icon = new System.Drawing.Icon(Properties.Resources.favicon, new System.Drawing.Size(256, 256));
            this.Text = Properties.Resources.appName + " - О компании";
            this.label_app_name.Text = Properties.Resources.appName;
            // Appends to the label's existing designer text, so the version follows that prefix.
            this.label_version.Text += " " + Client.version;
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
