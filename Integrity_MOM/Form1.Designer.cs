namespace Integrity_MOM
{
    partial class Form1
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
            this.certificateGroupBox = new System.Windows.Forms.GroupBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.versionValueLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberValueLabel = new System.Windows.Forms.Label();
            this.signatureLabel = new System.Windows.Forms.Label();
            this.signatureValueLabel = new System.Windows.Forms.Label();
            this.issuerLabel = new System.Windows.Forms.Label();
            this.issuerValueLabel = new System.Windows.Forms.Label();
            this.validityLabel = new System.Windows.Forms.Label();
            this.validityValueLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.daysLabel = new System.Windows.Forms.Label();
            this.daysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.newButton = new System.Windows.Forms.Button();
            this.copyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.certificateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // certificateGroupBox
            // 
            this.certificateGroupBox.Controls.Add(this.versionLabel);
            this.certificateGroupBox.Controls.Add(this.versionValueLabel);
            this.certificateGroupBox.Controls.Add(this.serialNumberLabel);
            this.certificateGroupBox.Controls.Add(this.serialNumberValueLabel);
            this.certificateGroupBox.Controls.Add(this.signatureLabel);
            this.certificateGroupBox.Controls.Add(this.signatureValueLabel);
            this.certificateGroupBox.Controls.Add(this.issuerLabel);
            this.certificateGroupBox.Controls.Add(this.issuerValueLabel);
            this.certificateGroupBox.Controls.Add(this.validityLabel);
            this.certificateGroupBox.Controls.Add(this.validityValueLabel);
            this.certificateGroupBox.Controls.Add(this.statusLabel);
            this.certificateGroupBox.Location = new System.Drawing.Point(12, 12);
            this.certificateGroupBox.Name = "certificateGroupBox";
            this.certificateGroupBox.Size = new System.Drawing.Size(842, 200);
            this.certificateGroupBox.TabIndex = 0;
            this.certificateGroupBox.TabStop = false;
            this.certificateGroupBox.Text = "Certificate";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoEllipsis = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 25);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(120, 20);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "Version:";
            // 
            // versionValueLabel
            // 
            this.versionValueLabel.AutoEllipsis = true;
            this.versionValueLabel.Location = new System.Drawing.Point(140, 25);
            this.versionValueLabel.Name = "versionValueLabel";
            this.versionValueLabel.Size = new System.Drawing.Size(690, 20);
            this.versionValueLabel.TabIndex = 1;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoEllipsis = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(12, 53);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(120, 20);
            this.serialNumberLabel.TabIndex = 2;
            this.serialNumberLabel.Text = "Serial Number:";
            // 
            // serialNumberValueLabel
            // 
            this.serialNumberValueLabel.AutoEllipsis = true;
            this.serialNumberValueLabel.Location = new System.Drawing.Point(140, 53);
            this.serialNumberValueLabel.Name = "serialNumberValueLabel";
            this.serialNumberValueLabel.Size = new System.Drawing.Size(690, 20);
            this.serialNumberValueLabel.TabIndex = 3;
            // 
            // signatureLabel
            // 
            this.signatureLabel.AutoEllipsis = true;
            this.signatureLabel.Location = new System.Drawing.Point(12, 81);
            this.signatureLabel.Name = "signatureLabel";
            this.signatureLabel.Size = new System.Drawing.Size(120, 20);
            this.signatureLabel.TabIndex = 4;
            this.signatureLabel.Text = "Signature Algorithm:";
            // 
            // signatureValueLabel
            // 
            this.signatureValueLabel.AutoEllipsis = true;
            this.signatureValueLabel.Location = new System.Drawing.Point(140, 81);
            this.signatureValueLabel.Name = "signatureValueLabel";
            this.signatureValueLabel.Size = new System.Drawing.Size(690, 20);
            this.signatureValueLabel.TabIndex = 5;
            // 
            // issuerLabel
            // 
            this.issuerLabel.AutoEllipsis = true;
            this.issuerLabel.Location = new System.Drawing.Point(12, 109);
            this.issuerLabel.Name = "issuerLabel";
            this.issuerLabel.Size = new System.Drawing.Size(120, 20);
            this.issuerLabel.TabIndex = 6;
            this.issuerLabel.Text = "Issuer:";
            // 
            // issuerValueLabel
            // 
            this.issuerValueLabel.AutoEllipsis = true;
            this.issuerValueLabel.Location = new System.Drawing.Point(140, 109);
            this.issuerValueLabel.Name = "issuerValueLabel";
            this.issuerValueLabel.Size = new System.Drawing.Size(690, 20);
            this.issuerValueLabel.TabIndex = 7;
            // 
            // validityLabel
            // 
            this.validityLabel.AutoEllipsis = true;
            this.validityLabel.Location = new System.Drawing.Point(12, 137);
            this.validityLabel.Name = "validityLabel";
            this.validityLabel.Size = new System.Drawing.Size(120, 20);
            this.validityLabel.TabIndex = 8;
            this.validityLabel.Text = "Validity:";
            // 
            // validityValueLabel
            // 
            this.validityValueLabel.AutoEllipsis = true;
            this.validityValueLabel.Location = new System.Drawing.Point(140, 137);
            this.validityValueLabel.Name = "validityValueLabel";
            this.validityValueLabel.Size = new System.Drawing.Size(690, 20);
            this.validityValueLabel.TabIndex = 9;
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Location = new System.Drawing.Point(12, 165);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(818, 20);
            this.statusLabel.TabIndex = 10;
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new System.Drawing.Point(12, 231);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(34, 13);
            this.daysLabel.TabIndex = 1;
            this.daysLabel.Text = "Days:";
            // 
            // daysNumericUpDown
            // 
            this.daysNumericUpDown.Location = new System.Drawing.Point(52, 228);
            this.daysNumericUpDown.Maximum = new decimal(new int[] {
            36500,
            0,
            0,
            0});
            this.daysNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.daysNumericUpDown.TabIndex = 2;
            this.daysNumericUpDown.Value = new decimal(new int[] {
            730,
            0,
            0,
            0});
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(135, 226);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(120, 23);
            this.newButton.TabIndex = 3;
            this.newButton.Text = "&New Certificate";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(261, 226);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(120, 23);
            this.copyButton.TabIndex = 4;
            this.copyButton.Text = "&Copy to Clipboard";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(779, 226);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 262);
            this.Controls.Add(this.certificateGroupBox);
            this.Controls.Add(this.daysLabel);
            this.Controls.Add(this.daysNumericUpDown);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IXVEVO SMH Certificate Tool";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.certificateGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox certificateGroupBox;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label versionValueLabel;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label serialNumberValueLabel;
        private System.Windows.Forms.Label signatureLabel;
        private System.Windows.Forms.Label signatureValueLabel;
        private System.Windows.Forms.Label issuerLabel;
        private System.Windows.Forms.Label issuerValueLabel;
        private System.Windows.Forms.Label validityLabel;
        private System.Windows.Forms.Label validityValueLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label daysLabel;
        private System.Windows.Forms.NumericUpDown daysNumericUpDown;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button closeButton;
    }
}
