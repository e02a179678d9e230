/*
 * Runs ManagerForm in a Windows Forms message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace FendeVex
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ManagerForm());
        }
    }
}
