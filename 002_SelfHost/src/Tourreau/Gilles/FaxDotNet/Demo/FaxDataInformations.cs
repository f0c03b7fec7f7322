/*
 * A modal dialog that edits a new FaxDocument in a property grid and, on OK, passes it to the
 * given FaxServer. The static Send method creates, shows and disposes the dialog. It reads the
 * document back before the using block disposes the form.
 */
namespace Tourreau.Gilles.FaxDotNet.Demo
{
    using System.Windows.Forms;

    /// <summary>
    /// A dialog for the data of a new fax: the document file, the recipient and the sender.
    /// </summary>
    public class FaxDataInformations : Form
    {
        private PropertyGrid data;
        private Button ok;
        private Button cancel;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FaxDataInformations()
        {
            // Initialize window components.
            this.InitializeComponent();
            this.data.SelectedObject = new FaxDocument();
        }

        /// <summary>
        /// Asks for the fax's data; OK sends the document through the server and returns its job,
        /// Cancel returns null.
        /// </summary>
        public static FaxJob Send(FaxServer server)
        {
            // The using block disposes the dialog on both paths, the early Cancel return as well
            // as the send.
            using (FaxDataInformations dialog = new FaxDataInformations())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                // The grid edits the document set in the constructor in place, so this cast gets
                // back that object with the user's entries.
                return server.Send((FaxDocument)dialog.data.SelectedObject);
            }
        }

        private void InitializeComponent()
        {
            this.data = new System.Windows.Forms.PropertyGrid();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // data
            // 
            this.data.Location = new System.Drawing.Point(12, 12);
            this.data.Name = "data";
            this.data.Size = new System.Drawing.Size(360, 250);
            this.data.TabIndex = 0;
            this.data.ToolbarVisible = false;
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(166, 270);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(100, 30);
            this.ok.TabIndex = 1;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(272, 270);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(100, 30);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // FaxDataInformations
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.data);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Name = "FaxDataInformations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New fax";
            this.ResumeLayout(false);
        }
    }
}
