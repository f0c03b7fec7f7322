// Stand-in for the Windows fax service, which cannot be had here: one service in the process,
// shared by every connection, whose configuration outlasts a disconnect. Its device port is a
// modem that never dials, so the jobs sent stay pending in its queue.
namespace Tourreau.Gilles.FaxDotNet
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    /// <summary>
    /// The local fax service.
    /// </summary>
    internal class FaxService
    {
        /// <summary>
        /// The only service of the process.
        /// </summary>
        internal static readonly FaxService Local = new FaxService();

        internal TimeSpan StartCheapTime = new TimeSpan(20, 0, 0);
        internal TimeSpan StopCheapTime = new TimeSpan(7, 0, 0);
        internal int RetryDelay = 10;
        internal int RetriesNumber = 3;
        internal string ArchiveDirectory = string.Empty;
        internal bool ArchiveOutgoingFaxes;

        internal readonly List<FaxJob> Jobs = new List<FaxJob>();
        internal readonly List<FaxPort> Ports = new List<FaxPort> { new FaxPort("Modem", "Idle") };

        /// <summary>
        /// Queues the document for sending and returns its job.
        /// </summary>
        internal FaxJob Send(FaxDocument document)
        {
            FaxJob job = new FaxJob(document, Environment.UserName, new FileInfo(document.FileName).Length, CountPages(document.FileName));
            lock (this.Jobs)
            {
                this.Jobs.Add(job);
            }
            return job;
        }

        /// <summary>
        /// The pages of an image document such as a TIFF; other documents are not rendered here,
        /// so their pages are unknown (0).
        /// </summary>
        private static int CountPages(string fileName)
        {
            try
            {
                using (Image image = Image.FromFile(fileName))
                {
                    return image.GetFrameCount(FrameDimension.Page);
                }
            }
            catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException)
            {
                // GDI+ answers OutOfMemoryException for a file that is no image.
                return 0;
            }
        }
    }
}
