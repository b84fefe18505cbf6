using System;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;

namespace ExcelAnalyzer
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread; COM-based parts such
        /// as Excel interop and the clipboard depend on it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            // Blocks until the form closes, then the process exits.
            Application.Run(new Form1());
        }
    }
}
