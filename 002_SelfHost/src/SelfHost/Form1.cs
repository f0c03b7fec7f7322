/*
 * A small dialog that scans pages through WIA and saves each one as a JPEG file in the temp
 * folder. Each scanned page's path is appended to a read-only text box, so Scan may be clicked any
 * number of times. OK or Cancel closes the dialog through the buttons' DialogResult, and the
 * caller reads the collected text afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WIA;

namespace SelfHost
{
    /// <summary>
    /// The scan dialog: each scanned page is saved to the temp folder and its path, followed by a
    /// comma, is added to the text that ScannerService reads back through getText.
    /// </summary>
    public class Form1 : Form
    {
        private TextBox files;
        private Button scan;
        private Button ok;
        private Button cancel;

        public Form1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The scanned files, each path followed by a comma.
        /// </summary>
        public string getText()
        {
            return this.files.Text;
        }

        /// <summary>
        /// Acquires one page; nothing scanned adds nothing.
        /// </summary>
        private void OnScanClick(object sender, EventArgs e)
        {
            ImageFile image = new CommonDialogClass().ShowAcquireImage();
            if (image != null)
            {
                // A new GUID per page keeps file names unique, because SaveFile creates the file
                // only when none exists and would throw on a repeated name.
                string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
                image.SaveFile(fileName);
                this.files.AppendText(fileName + ",");
            }
        }

        private void InitializeComponent()
        {
            this.files = new TextBox();
            this.scan = new Button();
            this.ok = new Button();
            this.cancel = new Button();
            this.SuspendLayout();
            // 
            // files
            // 
            this.files.Location = new System.Drawing.Point(12, 12);
            this.files.Multiline = true;
            this.files.Name = "files";
            this.files.ReadOnly = true;
            this.files.ScrollBars = ScrollBars.Vertical;
            this.files.Size = new System.Drawing.Size(360, 100);
            this.files.TabIndex = 0;
            // 
            // scan
            // 
            this.scan.Location = new System.Drawing.Point(12, 120);
            this.scan.Name = "scan";
            this.scan.Size = new System.Drawing.Size(75, 23);
            this.scan.TabIndex = 1;
            this.scan.Text = "Scan";
            this.scan.Click += new EventHandler(this.OnScanClick);
            // 
            // ok
            // 
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(216, 120);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            // 
            // cancel
            // 
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(297, 120);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "Cancel";
            // 
            // Form1
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(384, 155);
            this.Controls.Add(this.files);
            this.Controls.Add(this.scan);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scanner";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
