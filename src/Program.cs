using System;
using System.Windows.Forms;

namespace CShapSample_VS2015
{
    static class Program
    {
        /// <summary>The main entry point of the program: opens the main window, Form1.</summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
