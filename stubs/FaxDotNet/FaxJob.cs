// Stand-in for the fax library's job, document and port classes (see FaxService.cs), with only
// the members that the demo shows or sets.
namespace Tourreau.Gilles.FaxDotNet
{
    /// <summary>
    /// A document to send and the data of its cover.
    /// </summary>
    public class FaxDocument
    {
        public string FileName { get; set; }
        public string RecipientName { get; set; }
        public string RecipientNumber { get; set; }
        public string SenderName { get; set; }
        public string SenderCompany { get; set; }
        public string SenderDepartment { get; set; }
        public string BillingCode { get; set; }
    }

    /// <summary>
    /// A job of the fax service's queue.
    /// </summary>
    public class FaxJob
    {
        internal FaxJob(FaxDocument document, string userName, long size, int pageCount)
        {
            this.SenderName = document.SenderName;
            this.RecipientNumber = document.RecipientNumber;
            this.SenderDepartment = document.SenderDepartment;
            this.SenderCompany = document.SenderCompany;
            this.BillingCode = document.BillingCode;
            this.RecipientName = document.RecipientName;
            this.UserName = userName;
            this.Size = size;
            this.PageCount = pageCount;
        }

        public string SenderName { get; }
        public string RecipientNumber { get; }
        public string SenderDepartment { get; }
        public string SenderCompany { get; }

        /// <summary>
        /// The modem never dials, so a job stays pending.
        /// </summary>
        public string Status { get; } = "Pending";
        public string BillingCode { get; }
        public string UserName { get; }
        public long Size { get; }
        public int PageCount { get; }
        public string RecipientName { get; }
        public string Type { get; } = "Send";
    }

    /// <summary>
    /// A device port of the fax service.
    /// </summary>
    public class FaxPort
    {
        internal FaxPort(string name, string state)
        {
            this.Name = name;
            this.State = state;
        }

        public string Name { get; }
        public string State { get; }
    }
}
