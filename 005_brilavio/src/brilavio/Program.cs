using System;
using System.Windows.Forms;

namespace brilavio
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the program: the device list window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
