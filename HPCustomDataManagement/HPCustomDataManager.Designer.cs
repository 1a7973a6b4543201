namespace HPCustomDataManagement
{
    partial class HPCustomDataManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeConnectorAtExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customDataTitlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.connectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.syncToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.modelToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.listViewComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ListView = new System.Windows.Forms.ListView();
            this.displayNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.modelColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lookForPanel = new System.Windows.Forms.Panel();
            this.lookForLabel = new System.Windows.Forms.Label();
            this.lookForTextBox = new System.Windows.Forms.TextBox();
            this.lookForTypeComboBox = new System.Windows.Forms.ComboBox();
            this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.MainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.lookForPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.syncToolStripMenuItem,
            this.fileToolStripSeparator1,
            this.removeConnectorAtExitToolStripMenuItem,
            this.fileToolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Text = "&Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connect_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.open_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.save_Click);
            // 
            // syncToolStripMenuItem
            // 
            this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            this.syncToolStripMenuItem.Text = "S&ync";
            this.syncToolStripMenuItem.Click += new System.EventHandler(this.sync_Click);
            // 
            // fileToolStripSeparator1
            // 
            this.fileToolStripSeparator1.Name = "fileToolStripSeparator1";
            // 
            // removeConnectorAtExitToolStripMenuItem
            // 
            this.removeConnectorAtExitToolStripMenuItem.CheckOnClick = true;
            this.removeConnectorAtExitToolStripMenuItem.Name = "removeConnectorAtExitToolStripMenuItem";
            this.removeConnectorAtExitToolStripMenuItem.Text = "&Remove Connector at Exit";
            this.removeConnectorAtExitToolStripMenuItem.CheckedChanged += new System.EventHandler(this.removeConnectorAtExitToolStripMenuItem_CheckedChanged);
            // 
            // fileToolStripSeparator2
            // 
            this.fileToolStripSeparator2.Name = "fileToolStripSeparator2";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customDataTitlesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // customDataTitlesToolStripMenuItem
            // 
            this.customDataTitlesToolStripMenuItem.Name = "customDataTitlesToolStripMenuItem";
            this.customDataTitlesToolStripMenuItem.Text = "Custom Data &Titles...";
            this.customDataTitlesToolStripMenuItem.Click += new System.EventHandler(this.customDataTitles_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.syncToolStripButton,
            this.toolStripSeparator1,
            this.modelToolStripLabel,
            this.listViewComboBox});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(784, 25);
            this.mainToolStrip.TabIndex = 1;
            // 
            // connectToolStripButton
            // 
            this.connectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.connectToolStripButton.Name = "connectToolStripButton";
            this.connectToolStripButton.Text = "&Connect";
            this.connectToolStripButton.Click += new System.EventHandler(this.connect_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.open_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.save_Click);
            // 
            // syncToolStripButton
            // 
            this.syncToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.syncToolStripButton.Name = "syncToolStripButton";
            this.syncToolStripButton.Text = "Sync";
            this.syncToolStripButton.Click += new System.EventHandler(this.sync_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // modelToolStripLabel
            // 
            this.modelToolStripLabel.Name = "modelToolStripLabel";
            this.modelToolStripLabel.Text = "Model:";
            // 
            // listViewComboBox
            // 
            this.listViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listViewComboBox.Name = "listViewComboBox";
            this.listViewComboBox.Size = new System.Drawing.Size(160, 25);
            this.listViewComboBox.SelectedIndexChanged += new System.EventHandler(this.listViewComboBox_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ListView);
            this.splitContainer.Panel1.Controls.Add(this.lookForPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.PropertyGrid);
            this.splitContainer.Size = new System.Drawing.Size(784, 490);
            this.splitContainer.SplitterDistance = 380;
            this.splitContainer.TabIndex = 2;
            // 
            // ListView
            // 
            this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.displayNameColumnHeader,
            this.modelColumnHeader});
            this.ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListView.FullRowSelect = true;
            this.ListView.HideSelection = false;
            this.ListView.MultiSelect = false;
            this.ListView.Name = "ListView";
            this.ListView.SmallImageList = this.imageList;
            this.ListView.TabIndex = 0;
            this.ListView.View = System.Windows.Forms.View.Details;
            this.ListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
            this.ListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            // 
            // displayNameColumnHeader
            // 
            this.displayNameColumnHeader.Text = "Display Name";
            this.displayNameColumnHeader.Width = 200;
            // 
            // modelColumnHeader
            // 
            this.modelColumnHeader.Text = "Model";
            this.modelColumnHeader.Width = 160;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // lookForPanel
            // 
            this.lookForPanel.Controls.Add(this.lookForLabel);
            this.lookForPanel.Controls.Add(this.lookForTextBox);
            this.lookForPanel.Controls.Add(this.lookForTypeComboBox);
            this.lookForPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lookForPanel.Name = "lookForPanel";
            this.lookForPanel.Size = new System.Drawing.Size(380, 30);
            this.lookForPanel.TabIndex = 1;
            // 
            // lookForLabel
            // 
            this.lookForLabel.AutoSize = true;
            this.lookForLabel.Location = new System.Drawing.Point(3, 8);
            this.lookForLabel.Name = "lookForLabel";
            this.lookForLabel.Size = new System.Drawing.Size(50, 13);
            this.lookForLabel.TabIndex = 0;
            this.lookForLabel.Text = "Look for:";
            // 
            // lookForTextBox
            // 
            this.lookForTextBox.Location = new System.Drawing.Point(60, 5);
            this.lookForTextBox.Name = "lookForTextBox";
            this.lookForTextBox.Size = new System.Drawing.Size(170, 20);
            this.lookForTextBox.TabIndex = 1;
            this.lookForTextBox.TextChanged += new System.EventHandler(this.lookForTextBox_TextChanged);
            // 
            // lookForTypeComboBox
            // 
            this.lookForTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lookForTypeComboBox.Items.AddRange(new object[] {
            "Display Name",
            "Model Name"});
            this.lookForTypeComboBox.Location = new System.Drawing.Point(236, 5);
            this.lookForTypeComboBox.Name = "lookForTypeComboBox";
            this.lookForTypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.lookForTypeComboBox.TabIndex = 2;
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(784, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // MainToolStripStatusLabel
            // 
            this.MainToolStripStatusLabel.Name = "MainToolStripStatusLabel";
            this.MainToolStripStatusLabel.Text = "Status: Not connected.";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // HPCustomDataManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "HPCustomDataManager";
            this.Text = "IXVEVO Custom Data Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HPCustomDataManager_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.lookForPanel.ResumeLayout(false);
            this.lookForPanel.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem removeConnectorAtExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customDataTitlesToolStripMenuItem;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        public System.Windows.Forms.ToolStripButton connectToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton syncToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel modelToolStripLabel;
        public System.Windows.Forms.ToolStripComboBox listViewComboBox;
        private System.Windows.Forms.SplitContainer splitContainer;
        public System.Windows.Forms.ListView ListView;
        private System.Windows.Forms.Panel lookForPanel;
        private System.Windows.Forms.Label lookForLabel;
        private System.Windows.Forms.TextBox lookForTextBox;
        private System.Windows.Forms.ComboBox lookForTypeComboBox;
        private System.Windows.Forms.ColumnHeader displayNameColumnHeader;
        private System.Windows.Forms.ColumnHeader modelColumnHeader;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.PropertyGrid PropertyGrid;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel MainToolStripStatusLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
