/*
 * Entry point that starts the Windows Forms message loop on Form1 in a single-threaded apartment.
 */
using System;
using System.Windows.Forms;

namespace MKE
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
