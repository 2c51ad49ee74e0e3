using System;
using System.Windows.Forms;

namespace vision_csharp_prj
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
        private void timer_close_Tick(object sender, EventArgs e)
        {
            // One-shot: the splash screen closes itself the first time the timer fires.
            this.timer_close.Stop();
            this.Close();
        }
    }
}
