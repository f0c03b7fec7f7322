namespace Tourreau.Gilles.FaxDotNet.Demo
{
    using System.Windows.Forms;

    /// <summary>
    /// The demo's message boxes.
    /// </summary>
    static class FaxMessageBox
    {
        /// <summary>
        /// Shows the text, formatted with its arguments, in an error message box.
        /// </summary>
        public static void Error(string format, object[] args)
        {
            MessageBox.Show(string.Format(format, args), "Fax server control panel", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
