// Stand-in for the fax library's connection to the local fax service (see FaxService.cs), with
// only the members that the demo calls.
namespace Tourreau.Gilles.FaxDotNet
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Opens connections to the local fax service.
    /// </summary>
    public static class FaxConnection
    {
        public static FaxServer Connect()
        {
            return new FaxServer(FaxService.Local);
        }
    }

    /// <summary>
    /// A connection to the fax service: its configuration, its jobs and its device ports.
    /// </summary>
    public class FaxServer : IDisposable
    {
        private FaxService service;

        internal FaxServer(FaxService service)
        {
            this.service = service;
            this.RefreshJobs();
        }

        /// <summary>
        /// The stand-in service is always installed.
        /// </summary>
        public static bool IsFaxServiceInstalled
        {
            get { return true; }
        }

        /// <summary>
        /// The service's jobs as they were at the last refresh.
        /// </summary>
        public List<FaxJob> Jobs { get; } = new List<FaxJob>();

        public IList<FaxPort> Ports
        {
            get { return this.service.Ports.AsReadOnly(); }
        }

        public TimeSpan StartCheapTime
        {
            get { return this.service.StartCheapTime; }
            set { this.service.StartCheapTime = value; }
        }

        public TimeSpan StopCheapTime
        {
            get { return this.service.StopCheapTime; }
            set { this.service.StopCheapTime = value; }
        }

        /// <summary>
        /// Minutes between two tries.
        /// </summary>
        public int RetryDelay
        {
            get { return this.service.RetryDelay; }
            set { this.service.RetryDelay = value; }
        }

        public int RetriesNumber
        {
            get { return this.service.RetriesNumber; }
            set { this.service.RetriesNumber = value; }
        }

        public string ArchiveDirectory
        {
            get { return this.service.ArchiveDirectory; }
            set { this.service.ArchiveDirectory = value; }
        }

        public bool ArchiveOutgoingFaxes
        {
            get { return this.service.ArchiveOutgoingFaxes; }
            set { this.service.ArchiveOutgoingFaxes = value; }
        }

        /// <summary>
        /// Refills Jobs in place with the service's jobs, the same objects each time.
        /// </summary>
        public void RefreshJobs()
        {
            lock (this.service.Jobs)
            {
                this.Jobs.Clear();
                this.Jobs.AddRange(this.service.Jobs);
            }
        }

        /// <summary>
        /// Queues the document on the service and returns its job.
        /// </summary>
        public FaxJob Send(FaxDocument document)
        {
            return this.service.Send(document);
        }

        /// <summary>
        /// Drops the connection; the service and its configuration stay.
        /// </summary>
        public void Dispose()
        {
            this.service = null;
        }
    }
}
