/*
 * A read-only grid dialog that lists a fax server's device ports. The static Show method creates
 * it, binds the ports to it, shows it modally and disposes it.
 */
namespace Tourreau.Gilles.FaxDotNet.Demo
{
    using System.Windows.Forms;

    /// <summary>
    /// A dialog listing the device ports of a fax server.
    /// </summary>
    public class FaxPortsList : Form
    {
        private DataGridView ports;
        private Button close;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FaxPortsList()
        {
            // Initialize window components.
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the server's device ports until the dialog is closed.
        /// </summary>
        public static void Show(FaxServer server)
        {
            using (FaxPortsList dialog = new FaxPortsList())
            {
                // Binding comes before ShowDialog so the rows are already there when the dialog
                // opens.
                dialog.ports.DataSource = server.Ports;
                dialog.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.ports = new System.Windows.Forms.DataGridView();
            this.close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ports)).BeginInit();
            this.SuspendLayout();
            // 
            // ports
            // 
            this.ports.AllowUserToAddRows = false;
            this.ports.Location = new System.Drawing.Point(12, 12);
            this.ports.Name = "ports";
            this.ports.ReadOnly = true;
            this.ports.Size = new System.Drawing.Size(360, 150);
            this.ports.TabIndex = 0;
            // 
            // close
            // 
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.Location = new System.Drawing.Point(272, 170);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(100, 30);
            this.close.TabIndex = 1;
            this.close.Text = "Close";
            this.close.UseVisualStyleBackColor = true;
            // 
            // FaxPortsList
            // 
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.ports);
            this.Controls.Add(this.close);
            this.Name = "FaxPortsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device ports";
            ((System.ComponentModel.ISupportInitialize)(this.ports)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
