using System;
using System.Linq;
using System.Windows.Forms;

namespace vision_csharp_prj
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The argument "local" points the client at the server on this machine.
            if (args.Contains("local"))
            {
                Client.do_local_server();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
