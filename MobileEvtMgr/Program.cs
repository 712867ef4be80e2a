/*
 * Runs frmEvents as the application's main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace MobileEvtMgr
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmEvents());
        }
    }
}
