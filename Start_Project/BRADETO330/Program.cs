/*
 * Starts the BRADETO 330 unit's program, whose one main window is FormBRADETO330.
 */
using System;
using System.Windows.Forms;

namespace Start_Project
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FormBRADETO330());
        }
    }
}
