/*
 * Shows a window for managing the local fax service: a read-only grid of fax jobs, a group of
 * server settings, and buttons to connect, refresh, list device ports and send a new fax. When the
 * window is first shown it checks that the fax service is installed and, if it is, connects at
 * once. A live connection is held in one server field, and both binding sources point at it while
 * connected. The grid reads the server's job list and the settings boxes edit the server's own
 * properties. Connect, Disconnect and Dispose all release and clear that field, and Connected
 * switches the dependent controls on or off to match.
 */
namespace Tourreau.Gilles.FaxDotNet.Demo
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;

    /// <summary>
    /// A little control panel for the fax server.
    /// </summary>
    public class FaxControlPanel : Form
    {
        #region Fields

        /// <summary>
        /// Null whenever no connection is open; Connect, Disconnect and Dispose all check or reset
        /// it.
        /// </summary>
        FaxServer server;

        private DataGridView jobs;
        private DataGridViewTextBoxColumn senderNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn recipientNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn senderDepartmentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn senderCompanyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billingCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pageCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn recipientNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        /// <summary>
        /// Set to the FaxJob type in the designer so the grid columns have a schema before any
        /// connection; Connect replaces it with the server's live job list.
        /// </summary>
        private BindingSource bindingSourceJobs;
        private Button connect;
        private Button refresh;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox stopCheapTime;
        private TextBox startCheapTime;
        private Label label2;
        /// <summary>
        /// Set to the FaxServer type in the designer; while connected it holds the server object
        /// itself, so edits in the bound text boxes and check box go straight to server properties.
        /// </summary>
        private BindingSource bindingSourceFaxConfiguration;
        private Label label3;
        private TextBox retriesNumber;
        private TextBox retryDelay;
        private Label label4;
        private TextBox archiveDirectory;
        private Label label5;
        private Button devicePorts;
        private CheckBox archiveOutgoingFaxes;
        private Button newFax;
        private LinkLabel homePage;
        private LinkLabel codePlex;
        /// <summary>
        /// Owns both binding sources, which are created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FaxControlPanel()
        {
            // Initialize window components.
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        private void OnConnectClick(object sender, EventArgs e)
        {
            // Connect :
            this.Connect();
        }

        /// <summary>
        /// Connect to the local fax service.
        /// </summary>
        public void Connect()
        {
            // Is there a previous connection ?
            if (this.server != null)
            {
                // Yes : close it.
                this.Disconnect();
            }

            // Connect :
            this.server = FaxConnection.Connect();

            // Is the connection okay ?
            if (this.server != null)
            {
                // Yes : update datasources :
                this.bindingSourceFaxConfiguration.DataSource = this.server;
                // The grid follows this list, so later job changes appear only after RefreshJobs
                // resets the bindings.
                this.bindingSourceJobs.DataSource = this.server.Jobs;

                // And enable buttons :
                this.Connected(true);
            }
        }

        /// <summary>
        /// The connect button is left out on purpose so the user can always reconnect, and Connect
        /// calls this only when a server was obtained.
        /// </summary>
        private void Connected(bool connected)
        {
            this.refresh.Enabled = connected;
            this.devicePorts.Enabled = connected;
            this.newFax.Enabled = connected;
            this.startCheapTime.Enabled = connected;
            this.stopCheapTime.Enabled = connected;
            this.retriesNumber.Enabled = connected;
            this.retryDelay.Enabled = connected;
            this.archiveDirectory.Enabled = connected;
            this.archiveOutgoingFaxes.Enabled = connected;
        }

        /// <summary>
        /// Disconnect from the local fax server.
        /// </summary>
        public void Disconnect()
        {
            // Disable buttons :
            this.Connected(false);

            // Update datasources :
            this.bindingSourceJobs.DataSource = null;
            // Both sources are cleared before the server is disposed, so no bound control reads
            // from it afterwards.
            this.bindingSourceFaxConfiguration.DataSource = null;

            // Release connection :
            this.server.Dispose();
            // Clearing the field lets Connect and Dispose see that no connection is left to
            // release.
            this.server = null;
        }

        /// <summary>
        /// Wired to the Shown event, so the check and the first connection run once the window is
        /// on screen.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            // Is the fax service installed ?
            if (!FaxServer.IsFaxServiceInstalled)
            {
                // No : stop now.
                FaxMessageBox.Error(FaxResources.NoFaxServiceInstalled, new object[0]);
                // Blocks manual connection attempts; the other server controls keep their designer
                // states.
                this.connect.Enabled = false;
            }
            else
            {
                // Yes : Try to connect to the fax service :
                this.Connect();
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.RefreshJobs();
        }

        /// <summary>
        /// Refresh the job list.
        /// </summary>
        public void RefreshJobs()
        {
            // Refresh fax jobs list :
            this.server.RefreshJobs();
            // Passing false tells the bound grid that only the items changed, not the FaxJob
            // property schema, so it rereads the rows and keeps its columns.
            this.bindingSourceJobs.ResetBindings(false);
        }

        private void OnDevicePortsClick(object sender, EventArgs e)
        {
            // Display ports list :
            FaxPortsList.Show(this.server);
        }

        /// <summary>
        /// A null job from the send dialog leaves the grid untouched; otherwise the list is
        /// reloaded first so the new job exists in it before the selection moves to it.
        /// </summary>
        private void OnNewFaxClick(object sender, EventArgs e)
        {
            // Send a file :
            FaxJob job = FaxDataInformations.Send(this.server);

            // A job is returned ?
            if (job != null)
            {
                // Yes : refresh job list :
                this.RefreshJobs();

                // Update selected job :
                this.bindingSourceJobs.Position = this.server.Jobs.IndexOf(job);
            }
        }
        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if releasing the fax
            // connection throws.
            try
            {
                // Disposing ?
                if (disposing)
                {
                    // Release fax server connection :
                    if (this.server != null)
                    {
                        this.server.Dispose();
                        // Nulling the field keeps a second Dispose call from releasing the same
                        // connection again.
                        this.server = null;
                    }

                    // Have components to dispose ?
                    if (this.components != null)
                    {
                        // Yes : dispose components :
                        this.components.Dispose();
                    }
                }
            }
            finally
            {
                // Allow base to dispose him :
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Process.Start hands the address to the shell, which opens it in the default browser.
        /// </summary>
        private void OnHomePageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Open the home page :
            Process.Start("http://author-homepage.example");
        }

        private void OnCodePlexLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Open the project home page :
            Process.Start("http://www.codeplex.com/faxdotnet");
        }

        /// <summary>
        /// Because AutoGenerateColumns is off, the grid shows only the eleven listed columns, each
        /// matched to a FaxJob property by DataPropertyName. The settings controls bind by property
        /// name with formatting on. The BeginInit and SuspendLayout calls defer layout until all
        /// controls are set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.PictureBox pictureBox1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxControlPanel));
            System.Windows.Forms.Label label6;
            this.jobs = new System.Windows.Forms.DataGridView();
            this.senderNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderDepartmentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderCompanyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pageCountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recipientNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceJobs = new System.Windows.Forms.BindingSource(this.components);
            this.connect = new System.Windows.Forms.Button();
            this.refresh = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.archiveOutgoingFaxes = new System.Windows.Forms.CheckBox();
            this.bindingSourceFaxConfiguration = new System.Windows.Forms.BindingSource(this.components);
            this.archiveDirectory = new System.Windows.Forms.TextBox();
            this.retriesNumber = new System.Windows.Forms.TextBox();
            this.retryDelay = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.stopCheapTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.startCheapTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.devicePorts = new System.Windows.Forms.Button();
            this.newFax = new System.Windows.Forms.Button();
            this.homePage = new System.Windows.Forms.LinkLabel();
            this.codePlex = new System.Windows.Forms.LinkLabel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceJobs)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFaxConfiguration)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(78, 102);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(112, 22);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(592, 33);
            label6.TabIndex = 4;
            label6.Text = "A little demo for using Fax .NET Library...";
            // 
            // jobs
            // 
            this.jobs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jobs.AllowUserToAddRows = false;
            this.jobs.AutoGenerateColumns = false;
            this.jobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.senderNameDataGridViewTextBoxColumn,
            this.recipientNumberDataGridViewTextBoxColumn,
            this.senderDepartmentDataGridViewTextBoxColumn,
            this.senderCompanyDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.billingCodeDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.pageCountDataGridViewTextBoxColumn,
            this.recipientNameDataGridViewTextBoxColumn,
            this.typeDataGridViewTextBoxColumn});
            this.jobs.DataSource = this.bindingSourceJobs;
            this.jobs.Location = new System.Drawing.Point(12, 120);
            this.jobs.Name = "jobs";
            this.jobs.ReadOnly = true;
            this.jobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jobs.Size = new System.Drawing.Size(710, 154);
            this.jobs.TabIndex = 0;
            // 
            // senderNameDataGridViewTextBoxColumn
            // 
            this.senderNameDataGridViewTextBoxColumn.DataPropertyName = "SenderName";
            this.senderNameDataGridViewTextBoxColumn.HeaderText = "SenderName";
            this.senderNameDataGridViewTextBoxColumn.Name = "senderNameDataGridViewTextBoxColumn";
            this.senderNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recipientNumberDataGridViewTextBoxColumn
            // 
            this.recipientNumberDataGridViewTextBoxColumn.DataPropertyName = "RecipientNumber";
            this.recipientNumberDataGridViewTextBoxColumn.HeaderText = "RecipientNumber";
            this.recipientNumberDataGridViewTextBoxColumn.Name = "recipientNumberDataGridViewTextBoxColumn";
            this.recipientNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // senderDepartmentDataGridViewTextBoxColumn
            // 
            this.senderDepartmentDataGridViewTextBoxColumn.DataPropertyName = "SenderDepartment";
            this.senderDepartmentDataGridViewTextBoxColumn.HeaderText = "SenderDepartment";
            this.senderDepartmentDataGridViewTextBoxColumn.Name = "senderDepartmentDataGridViewTextBoxColumn";
            this.senderDepartmentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // senderCompanyDataGridViewTextBoxColumn
            // 
            this.senderCompanyDataGridViewTextBoxColumn.DataPropertyName = "SenderCompany";
            this.senderCompanyDataGridViewTextBoxColumn.HeaderText = "SenderCompany";
            this.senderCompanyDataGridViewTextBoxColumn.Name = "senderCompanyDataGridViewTextBoxColumn";
            this.senderCompanyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // billingCodeDataGridViewTextBoxColumn
            // 
            this.billingCodeDataGridViewTextBoxColumn.DataPropertyName = "BillingCode";
            this.billingCodeDataGridViewTextBoxColumn.HeaderText = "BillingCode";
            this.billingCodeDataGridViewTextBoxColumn.Name = "billingCodeDataGridViewTextBoxColumn";
            this.billingCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "UserName";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.HeaderText = "Size";
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pageCountDataGridViewTextBoxColumn
            // 
            this.pageCountDataGridViewTextBoxColumn.DataPropertyName = "PageCount";
            this.pageCountDataGridViewTextBoxColumn.HeaderText = "PageCount";
            this.pageCountDataGridViewTextBoxColumn.Name = "pageCountDataGridViewTextBoxColumn";
            this.pageCountDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // recipientNameDataGridViewTextBoxColumn
            // 
            this.recipientNameDataGridViewTextBoxColumn.DataPropertyName = "RecipientName";
            this.recipientNameDataGridViewTextBoxColumn.HeaderText = "RecipientName";
            this.recipientNameDataGridViewTextBoxColumn.Name = "recipientNameDataGridViewTextBoxColumn";
            this.recipientNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            this.typeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceJobs
            // 
            this.bindingSourceJobs.DataSource = typeof(FaxJob);
            // 
            // connect
            // 
            this.connect.Location = new System.Drawing.Point(12, 280);
            this.connect.Name = "connect";
            this.connect.Size = new System.Drawing.Size(100, 30);
            this.connect.TabIndex = 1;
            this.connect.Text = "Connect...";
            this.connect.UseVisualStyleBackColor = true;
            this.connect.Click += new System.EventHandler(this.OnConnectClick);
            // 
            // refresh
            // 
            this.refresh.Enabled = false;
            this.refresh.Location = new System.Drawing.Point(623, 280);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(99, 30);
            this.refresh.TabIndex = 1;
            this.refresh.Text = "Refresh";
            this.refresh.UseVisualStyleBackColor = true;
            this.refresh.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.archiveOutgoingFaxes);
            this.groupBox1.Controls.Add(this.archiveDirectory);
            this.groupBox1.Controls.Add(this.retriesNumber);
            this.groupBox1.Controls.Add(this.retryDelay);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.stopCheapTime);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.startCheapTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 316);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 186);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fax configuration :";
            // 
            // archiveOutgoingFaxes
            // 
            this.archiveOutgoingFaxes.AutoSize = true;
            this.archiveOutgoingFaxes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSourceFaxConfiguration, "ArchiveOutgoingFaxes", true));
            this.archiveOutgoingFaxes.Location = new System.Drawing.Point(151, 149);
            this.archiveOutgoingFaxes.Name = "archiveOutgoingFaxes";
            this.archiveOutgoingFaxes.Size = new System.Drawing.Size(134, 17);
            this.archiveOutgoingFaxes.TabIndex = 2;
            this.archiveOutgoingFaxes.Text = "Archive outgoing faxes";
            this.archiveOutgoingFaxes.UseVisualStyleBackColor = true;
            // 
            // bindingSourceFaxConfiguration
            // 
            this.bindingSourceFaxConfiguration.DataSource = typeof(FaxServer);
            // 
            // archiveDirectory
            // 
            this.archiveDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceFaxConfiguration, "ArchiveDirectory", true));
            this.archiveDirectory.Enabled = false;
            this.archiveDirectory.Location = new System.Drawing.Point(151, 123);
            this.archiveDirectory.Name = "archiveDirectory";
            this.archiveDirectory.Size = new System.Drawing.Size(179, 20);
            this.archiveDirectory.TabIndex = 1;
            // 
            // retriesNumber
            // 
            this.retriesNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceFaxConfiguration, "RetriesNumber", true));
            this.retriesNumber.Enabled = false;
            this.retriesNumber.Location = new System.Drawing.Point(151, 99);
            this.retriesNumber.Name = "retriesNumber";
            this.retriesNumber.Size = new System.Drawing.Size(54, 20);
            this.retriesNumber.TabIndex = 1;
            // 
            // retryDelay
            // 
            this.retryDelay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceFaxConfiguration, "RetryDelay", true));
            this.retryDelay.Enabled = false;
            this.retryDelay.Location = new System.Drawing.Point(151, 75);
            this.retryDelay.Name = "retryDelay";
            this.retryDelay.Size = new System.Drawing.Size(54, 20);
            this.retryDelay.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "Archive directory :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stopCheapTime
            // 
            this.stopCheapTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceFaxConfiguration, "StopCheapTime", true));
            this.stopCheapTime.Enabled = false;
            this.stopCheapTime.Location = new System.Drawing.Point(151, 50);
            this.stopCheapTime.Name = "stopCheapTime";
            this.stopCheapTime.Size = new System.Drawing.Size(78, 20);
            this.stopCheapTime.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "Retries number :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // startCheapTime
            // 
            this.startCheapTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceFaxConfiguration, "StartCheapTime", true));
            this.startCheapTime.Enabled = false;
            this.startCheapTime.Location = new System.Drawing.Point(151, 27);
            this.startCheapTime.Name = "startCheapTime";
            this.startCheapTime.Size = new System.Drawing.Size(78, 20);
            this.startCheapTime.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Retry delay :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Stop cheap time :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start cheap time :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // devicePorts
            // 
            this.devicePorts.Enabled = false;
            this.devicePorts.Location = new System.Drawing.Point(118, 280);
            this.devicePorts.Name = "devicePorts";
            this.devicePorts.Size = new System.Drawing.Size(100, 30);
            this.devicePorts.TabIndex = 1;
            this.devicePorts.Text = "Device ports...";
            this.devicePorts.UseVisualStyleBackColor = true;
            this.devicePorts.Click += new System.EventHandler(this.OnDevicePortsClick);
            // 
            // newFax
            // 
            this.newFax.Enabled = false;
            this.newFax.Location = new System.Drawing.Point(518, 280);
            this.newFax.Name = "newFax";
            this.newFax.Size = new System.Drawing.Size(99, 30);
            this.newFax.TabIndex = 1;
            this.newFax.Text = "New...";
            this.newFax.UseVisualStyleBackColor = true;
            this.newFax.Click += new System.EventHandler(this.OnNewFaxClick);
            // 
            // homePage
            // 
            this.homePage.Location = new System.Drawing.Point(115, 64);
            this.homePage.Name = "homePage";
            this.homePage.Size = new System.Drawing.Size(607, 17);
            this.homePage.TabIndex = 5;
            this.homePage.TabStop = true;
            this.homePage.Text = "My home page : http://author-homepage.example (Only in french... sorry !)";
            this.homePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.homePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHomePageLinkClicked);
            // 
            // codePlex
            // 
            this.codePlex.Location = new System.Drawing.Point(115, 88);
            this.codePlex.Name = "codePlex";
            this.codePlex.Size = new System.Drawing.Size(607, 17);
            this.codePlex.TabIndex = 5;
            this.codePlex.TabStop = true;
            this.codePlex.Text = "Fax .NET project home page : http://www.codeplex.com/faxdotnet";
            this.codePlex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.codePlex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCodePlexLinkClicked);
            // 
            // FaxControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 514);
            this.Controls.Add(this.codePlex);
            this.Controls.Add(this.homePage);
            this.Controls.Add(label6);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.newFax);
            this.Controls.Add(this.refresh);
            this.Controls.Add(this.devicePorts);
            this.Controls.Add(this.connect);
            this.Controls.Add(this.jobs);
            this.Name = "FaxControlPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jane DOE - Fax server control panel";
            this.Shown += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceJobs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceFaxConfiguration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
