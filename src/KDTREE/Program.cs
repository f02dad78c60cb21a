/*
 * Starts the Windows Forms message loop with visual styles enabled and Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace KDTREE
{
    static class Program
    {
        /// <summary>
        /// Hlavný vstupný bod aplikácie.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
