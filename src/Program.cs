/*
 * Turns on visual styles, then runs MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using Sports.Forms;

namespace Sports
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
