/*
 * Runs frmBat with the command-line arguments until it closes.
 */
using System;
using System.Windows.Forms;

namespace E_Label
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frmBat(args));
        }
    }
}
