using Microsoft.Win32;
using SelfHost.Helper;
using System;
using System.Security;
using System.ServiceModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelfHost
{
    class Program
    {
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        const int SW_HIDE = 0;
        const int SW_SHOW = 5;

        [DllImport("Kernel32", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetConsoleWindow();
        public static ServiceHost host = null;

        private static void Main(string[] args)
        {
            try
            {
                // Registers the executable to start with Windows; the machine-wide key needs write
                // access to HKLM, so it is skipped when that access is denied or the key is missing.
                RegistryKey regkey = null;
                try
                {
                    regkey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run", true);
                }
                catch (SecurityException)
                {
                }
                if (regkey != null)
                {
                    regkey.SetValue("AlbenorScanner", Application.ExecutablePath);
                }
                // The same entry is written for the current user, so startup still happens when
                // the HKLM write is not possible.
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                if (registryKey != null)
                {
                    registryKey.SetValue("AlbenorScanner", Application.ExecutablePath);
                }
                IntPtr hWnd = GetConsoleWindow();
                // Hides the console so only the tray context shows.
                ShowWindow(hWnd, SW_HIDE);
                host = new ServiceHost(typeof(ScannerService));

                // The host must be open before Application.Run, because Run blocks until the tray
                // context exits.
                host.Open();
                Application.Run(new Helper.AppContext());
                // These lines run only after the tray context ends; the console is shown again so the
                // key that closes the host can be pressed.
                ShowWindow(hWnd, SW_SHOW);
                Console.WriteLine("Host is running.");
                Console.ReadKey();
                host.Close();
            }
            catch (Exception ex)
            {
                // Any startup failure is shown to the user and ends the program.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
