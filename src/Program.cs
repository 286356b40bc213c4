/*
 * Enables visual styles and runs the main game window as the application's message loop until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace AdvancedMineseeker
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
