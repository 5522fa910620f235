/*
 * Runs the FormBRADETO330i2 window on an STA Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace Start_Project
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormBRADETO330i2());
        }
    }
}
