namespace Tourreau.Gilles.FaxDotNet.Demo
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Starts the fax server control panel.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FaxControlPanel());
        }
    }
}
