/*
 * UI tests that run the demo's control panel on a thread of its own and check it against separate
 * FaxServer connections to the same in-process service. Each test marshals control reads and
 * clicks onto the panel's thread. Buttons that open modal dialogs are clicked with BeginInvoke, so
 * the test thread can find the dialog, act on it, and then wait on EndInvoke. All tests share one
 * panel and one service, so they compare counts before and after a step rather than absolute
 * values.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tourreau.Gilles.FaxDotNet.Demo;
using Xunit;

namespace Tourreau.Gilles.FaxDotNet.Tests
{
    /// <summary>
    /// Runs the demo's Main on a thread of its own, as the exe does, once for all the tests of the
    /// collection; closing the panel must end it.
    /// </summary>
    public sealed class RunningPanel : IDisposable
    {
        private readonly Thread main;
        public readonly FaxControlPanel Panel;

        public RunningPanel()
        {
            // Invoking the assembly's entry point runs the real Main, so Application.Run's message
            // loop lives on this thread.
            this.main = new Thread(() => typeof(FaxControlPanel).Assembly.EntryPoint.Invoke(null, null));
            // WinForms controls and their modal dialogs need a single-threaded apartment.
            this.main.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the loop hangs.
            this.main.IsBackground = true;
            this.main.Start();
            this.Panel = FaxControlPanelTests.Dialog<FaxControlPanel>();
        }

        public void Dispose()
        {
            // Close must run on the panel's own thread; closing the form that Application.Run was
            // given ends the loop and so ends Main.
            this.Panel.Invoke((Action)this.Panel.Close);
            Assert.True(this.main.Join(10000), "Main did not end with the panel");
        }
    }

    [CollectionDefinition("panel")]
    public class PanelCollection : ICollectionFixture<RunningPanel>
    {
    }

    /// <summary>
    /// Every class in this collection shares the one RunningPanel, and xUnit does not run tests of
    /// one collection in parallel.
    /// </summary>
    [Collection("panel")]
    public class FaxControlPanelTests
    {
        private readonly FaxControlPanel panel;

        public FaxControlPanelTests(RunningPanel running)
        {
            this.panel = running.Panel;
            // The panel connects when it is shown.
            Assert.True(SpinWait.SpinUntil(() => this.On(() => this.Control<Button>("refresh").Enabled), 20000), "the panel did not connect");
        }

        public static T Dialog<T>() where T : Form
        {
            T dialog = null;
            // The assignment inside the lambda keeps the match for the return; polling stops at
            // the first visible form of the type or after 20 seconds.
            Assert.True(SpinWait.SpinUntil(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, 20000), "no " + typeof(T).Name);
            return dialog;
        }

        private T Control<T>(string name) where T : Control
        {
            // The search goes into nested containers, and Single fails the test when no control or
            // more than one control has the name.
            return (T)this.panel.Controls.Find(name, true).Single();
        }

        private T On<T>(Func<T> read)
        {
            // Invoke blocks until the read has run on the thread that created the controls, which
            // is the only thread allowed to touch them.
            return (T)this.panel.Invoke(read);
        }

        private DataGridView Jobs => this.Control<DataGridView>("jobs");

        private static void Click(Form form, string button)
        {
            form.Invoke((Action)(() => ((Button)form.Controls[button]).PerformClick()));
        }

        /// <summary>
        /// Clicks a panel button that opens a dialog; the click returns when the dialog closes.
        /// </summary>
        private IAsyncResult Open(string button)
        {
            // Invoke would hang the test thread here, since PerformClick stays inside ShowDialog
            // until the dialog closes.
            return this.panel.BeginInvoke((Action)(() => this.Control<Button>(button).PerformClick()));
        }

        [Fact]
        public void ShownPanelIsBoundToTheService()
        {
            using (FaxServer server = FaxConnection.Connect())
            {
                Assert.Equal(server.StartCheapTime.ToString(), this.On(() => this.Control<TextBox>("startCheapTime").Text));
                Assert.Equal(server.RetriesNumber.ToString(), this.On(() => this.Control<TextBox>("retriesNumber").Text));
                Assert.Equal(server.Jobs.Count, this.On(() => this.Jobs.Rows.Count));
            }
            Assert.True(this.On(() => this.Control<Button>("newFax").Enabled && this.Control<CheckBox>("archiveOutgoingFaxes").Enabled));
        }

        [Fact]
        public void ConfigurationValueReachesTheServiceAndSurvivesConnect()
        {
            this.panel.Invoke((Action)(() =>
            {
                TextBox retries = this.Control<TextBox>("retriesNumber");
                // The box must hold focus for the later focus change to count as leaving it.
                retries.Focus();
                retries.Text = "7";
                // Leaving the box writes its value, as a user's Tab does.
                this.Control<Button>("connect").Focus();
            }));
            using (FaxServer server = FaxConnection.Connect())
            {
                // A separate connection reads the service itself, so this checks the value was
                // written and not just displayed.
                Assert.Equal(7, server.RetriesNumber);
            }

            this.panel.Invoke((Action)(() => this.Control<Button>("connect").PerformClick()));

            Assert.Equal("7", this.On(() => this.Control<TextBox>("retriesNumber").Text));
        }

        [Fact]
        public void NewFaxSendsTheDocumentAndSelectsItsJob()
        {
            int rows = this.On(() => this.Jobs.Rows.Count);
            IAsyncResult click = this.Open("newFax");
            FaxDataInformations dialog = Dialog<FaxDataInformations>();
            dialog.Invoke((Action)(() =>
            {
                FaxDocument document = (FaxDocument)((PropertyGrid)dialog.Controls["data"]).SelectedObject;
                // A relative name resolves against the test's working directory; Send reads the
                // file's length and counts its frames.
                document.FileName = "two-pages.tif";
                document.RecipientNumber = "0102030405";
                document.SenderName = "Jane DOE";
            }));
            Click(dialog, "ok");
            this.panel.EndInvoke(click);

            Assert.Equal(rows + 1, this.On(() => this.Jobs.Rows.Count));
            FaxJob job = (FaxJob)this.On(() => this.Jobs.CurrentRow.DataBoundItem);
            Assert.Equal("0102030405", job.RecipientNumber);
            Assert.Equal("Jane DOE", job.SenderName);
            Assert.Equal(new FileInfo("two-pages.tif").Length, job.Size);
            // Two pages means the TIFF must hold two page frames, as counted by CountPages.
            Assert.Equal(2, job.PageCount);
            Assert.Equal(Environment.UserName, job.UserName);
        }

        [Fact]
        public void CancelledNewFaxLeavesListAndSelection()
        {
            int rows = this.On(() => this.Jobs.Rows.Count);
            // -1 stands for no current cell, so an empty list still compares equal afterwards.
            int position = this.On(() => this.Jobs.CurrentCell?.RowIndex ?? -1);
            IAsyncResult click = this.Open("newFax");
            Click(Dialog<FaxDataInformations>(), "cancel");
            this.panel.EndInvoke(click);

            Assert.Equal(rows, this.On(() => this.Jobs.Rows.Count));
            Assert.Equal(position, this.On(() => this.Jobs.CurrentCell?.RowIndex ?? -1));
        }

        [Fact]
        public void RefreshShowsTheJobsSentSince()
        {
            int rows = this.On(() => this.Jobs.Rows.Count);
            string text = Path.GetTempFileName();
            // Text content gives FileInfo a length but makes Image.FromFile throw, so CountPages
            // returns 0.
            File.WriteAllText(text, "not an image");
            using (FaxServer other = FaxConnection.Connect())
            {
                FaxJob job = other.Send(new FaxDocument { FileName = text, RecipientNumber = "0607080910" });
                // A document that is no image is not rendered here: its pages are unknown.
                Assert.Equal(0, job.PageCount);
                // The panel shows the job list as of its last refresh, so a job sent from another
                // connection is not listed yet.
                Assert.Equal(rows, this.On(() => this.Jobs.Rows.Count));

                this.panel.Invoke((Action)(() => this.Control<Button>("refresh").PerformClick()));

                Assert.Equal(rows + 1, this.On(() => this.Jobs.Rows.Count));
                // Same reference: RefreshJobs copies the service's job objects, and Send appends
                // the new job last.
                Assert.Same(job, this.On(() => this.Jobs.Rows[rows].DataBoundItem));
            }
            File.Delete(text);
        }

        [Fact]
        public void DevicePortsListsTheServicePorts()
        {
            IAsyncResult click = this.Open("devicePorts");
            FaxPortsList dialog = Dialog<FaxPortsList>();
            using (FaxServer server = FaxConnection.Connect())
            {
                Assert.Equal(server.Ports.Select(port => port.Name), (string[])dialog.Invoke((Func<string[]>)(() =>
                    ((DataGridView)dialog.Controls["ports"]).Rows.Cast<DataGridViewRow>().Select(row => ((FaxPort)row.DataBoundItem).Name).ToArray())));
            }
            // Closing the dialog lets the pending click return, so EndInvoke does not wait
            // forever.
            Click(dialog, "close");
            this.panel.EndInvoke(click);
        }
    }
}
