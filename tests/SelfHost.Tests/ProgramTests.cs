/*
 * Runs the scanner program's Main once for all the test classes of the "program" collection and
 * checks it from outside: the Run key entry and the opened service host, the tray menu's Exit
 * item, and GET /GetScan2 with the scan dialog clicked through. RunningProgram starts Main on an
 * STA background thread, waits for its message loop to go idle, and on disposal exits that loop
 * and expects Main to close the host. The scan tests put each page on the scanner through the
 * WIA_SCANNER_PAGE variable before clicking scan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SelfHost.Tests
{
    /// <summary>
    /// Runs the program's Main on a thread of its own, as the exe does, for all the tests of the
    /// collection: under Mono a second tray context in the same process would not end.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        public const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public static readonly Assembly Program = typeof(ScannerService).Assembly;
        private readonly Thread main;

        public RunningProgram()
        {
            // Main writes the start entry only into a Run key that exists.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                // Passing false means a missing value raises nothing; clearing it here means the
                // value read by the registry test can only have been written by this run's Main.
                key.DeleteValue("AlbenorScanner", false);
            }
            // Main's thread takes up Windows Forms first, as the exe's does, so that Application.Exit
            // reaches its loop; and as Mono's text drawing may not run on two threads at once, the
            // tests start once the tray context's message loop has come to rest.
            ManualResetEventSlim idle = new ManualResetEventSlim();
            // The handler ignores Idle raised on any thread but Main's, so the wait ends only when
            // the tray context's own loop is at rest.
            EventHandler onIdle = (sender, e) => { if (Thread.CurrentThread == this.main) idle.Set(); };
            this.main = new Thread(() =>
            {
                // Subscribed from inside the new thread, before Main runs, since Application.Idle
                // is raised for the message loop of the thread that subscribed.
                Application.Idle += onIdle;
                Program.EntryPoint.Invoke(null, new object[] { new string[0] });
            });
            this.main.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if Main never returns.
            this.main.IsBackground = true;
            this.main.Start();
            Assert.True(idle.Wait(20000), "the tray context did not start");
            Application.Idle -= onIdle;
            // The null-conditional turns an unset host field into a failed assertion instead of a
            // NullReferenceException.
            Assert.Equal(CommunicationState.Opened, Host?.State);
        }

        /// <summary>
        /// Read through reflection at each call, so it reports the host's state at that moment,
        /// before and after Dispose.
        /// </summary>
        public static ServiceHost Host => (ServiceHost)Program.GetType("SelfHost.Program").GetField("host").GetValue(null);

        /// <summary>
        /// Ends the tray context, once for the whole run: Main must then go on to close the host.
        /// </summary>
        public void Dispose()
        {
            Application.Exit();
            Assert.True(this.main.Join(10000), "Main did not end with the tray context");
            Assert.Equal(CommunicationState.Closed, Host.State);
        }
    }

    /// <summary>
    /// With the collection fixture, RunningProgram is built once and shared by every class marked
    /// [Collection("program")].
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<RunningProgram>
    {
    }

    [Collection("program")]
    public class ProgramTests
    {
        [Fact]
        public void MainRegistersTheExecutableAndOpensTheHost()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunningProgram.RunKey))
            {
                Assert.Equal(Application.ExecutablePath, key.GetValue("AlbenorScanner"));
            }
            Assert.Equal(CommunicationState.Opened, RunningProgram.Host.State);
        }

        [Fact]
        public void ExitItemHidesTheIconAndEndsTheTrayContext()
        {
            // This context is never run by a message loop, so ExitThread only raises ThreadExit,
            // which the handler below records.
            ApplicationContext context = (ApplicationContext)Activator.CreateInstance(RunningProgram.Program.GetType("SelfHost.Helper.AppContext"));
            bool ended = false;
            context.ThreadExit += (sender, e) => ended = true;
            NotifyIcon icon = (NotifyIcon)context.GetType().GetField("trayIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(context);
            Assert.True(icon.Visible);

            // Single throws unless the menu has exactly one item named "Exit".
            icon.ContextMenu.MenuItems.Cast<MenuItem>().Single(item => item.Text == "Exit").PerformClick();

            Assert.True(ended);
            Assert.False(icon.Visible);
        }
    }

    /// <summary>
    /// GET /GetScan2 against the running program, the scan dialog driven as a user would.
    /// </summary>
    [Collection("program")]
    public class ScanTests : IDisposable
    {
        private readonly List<string> pages = new List<string>();

        /// <summary>
        /// Writes a blank PNG of the given size under a unique temp name and records it so Dispose
        /// can delete it.
        /// </summary>
        private string Page(int width, int height)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                bitmap.Save(file, ImageFormat.Png);
            }
            this.pages.Add(file);
            return file;
        }

        /// <summary>
        /// The request does not answer until the dialog closes, so it runs on the pool while the
        /// test thread drives the dialog.
        /// </summary>
        private static Task<string> GetScan()
        {
            return Task.Run(() =>
            {
                using (WebClient client = new WebClient())
                {
                    string json = client.DownloadString("http://localhost:8080/GetScan2");
                    return new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(json)["GetScanResult"];
                }
            });
        }

        private static Form ScanDialog()
        {
            Form dialog = null;
            // Polls the open forms for up to 20 seconds until a visible Form1 shows up.
            Assert.True(SpinWait.SpinUntil(() => (dialog = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible)) != null, 20000), "no scan dialog");
            return dialog;
        }

        private static void Click(Form dialog, string button)
        {
            // Invoke runs the click on the dialog's own UI thread.
            dialog.Invoke((Action)(() => ((Button)dialog.Controls[button]).PerformClick()));
        }

        [Fact]
        public async Task ScanOfTwoPagesAnswersEachAsJpegAndDeletesTheFiles()
        {
            Task<string> reply = GetScan();
            Form dialog = ScanDialog();
            // The scanner reads the variable at each scan, so it is set before each click; the two
            // sizes differ so the reply's order can be checked.
            Environment.SetEnvironmentVariable("WIA_SCANNER_PAGE", this.Page(120, 80));
            Click(dialog, "scan");
            Environment.SetEnvironmentVariable("WIA_SCANNER_PAGE", this.Page(60, 90));
            Click(dialog, "scan");
            // The dialog's text, split on commas, gives the two scanned file paths checked for
            // deletion below.
            string[] scanned = ((string)dialog.Invoke((Func<string>)((Form1)dialog).getText)).Split(',');
            Click(dialog, "ok");

            string[] entries = (await reply).Split(',');
            Assert.Equal(3, entries.Length);
            // The reply ends with a comma, so "a,b," splits into the two pages and a trailing
            // empty entry.
            Assert.Equal("", entries[2]);
            Size[] sizes = { new Size(120, 80), new Size(60, 90) };
            for (int i = 0; i < 2; i++)
            {
                using (Image image = Image.FromStream(new MemoryStream(Convert.FromBase64String(entries[i]))))
                {
                    // The pages went in as PNG, so a JPEG here shows the reply re-encodes them.
                    Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    Assert.Equal(sizes[i], image.Size);
                }
            }
            // Polled for 5 seconds, as the files may be deleted after the reply is sent.
            Assert.True(SpinWait.SpinUntil(() => !File.Exists(scanned[0]) && !File.Exists(scanned[1]), 5000), "the scanned files were not deleted");
        }

        [Fact]
        public async Task CancelledScanAnswersEmpty()
        {
            Task<string> reply = GetScan();
            Click(ScanDialog(), "cancel");
            Assert.Equal("", await reply);
        }

        public void Dispose()
        {
            // Unsetting the variable leaves the glass empty for any later scan.
            Environment.SetEnvironmentVariable("WIA_SCANNER_PAGE", null);
            this.pages.ForEach(File.Delete);
        }
    }
}
