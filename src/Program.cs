/*
 * Starts the program with avMassProduction as the main form on the STA thread that Windows Forms
 * requires.
 */
using System;
using System.Windows.Forms;

namespace _Library_
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new avMassProduction());
        }
    }
}
