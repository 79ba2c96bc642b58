/*
 * Records the Windows user as the running user, then runs the calculation form until it closes.
 */
using System;
using System.Windows.Forms;

namespace FenlaLix.KQ
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            GlobalVar.G_UserId = Environment.UserName;
            Application.Run(new frmCalculate());
        }
    }
}
