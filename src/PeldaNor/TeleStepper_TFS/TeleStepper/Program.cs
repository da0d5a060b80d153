/*
 * Starts the program by showing a MainForm and running its Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace TeleStepper
{
    static class Program
    {
        // **************************
        // The main entry point
        // **************************
        [STAThread]
        static void Main()
        {
            // Blocks until the form closes, after which Main returns and the process ends.
            Application.Run(new MainForm());
        }
    }
}
