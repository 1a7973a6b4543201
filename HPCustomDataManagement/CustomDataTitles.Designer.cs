namespace HPCustomDataManagement
{
    partial class CustomDataTitles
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
            this.title1Label = new System.Windows.Forms.Label();
            this.title1TextBox = new System.Windows.Forms.TextBox();
            this.title2Label = new System.Windows.Forms.Label();
            this.title2TextBox = new System.Windows.Forms.TextBox();
            this.title3Label = new System.Windows.Forms.Label();
            this.title3TextBox = new System.Windows.Forms.TextBox();
            this.title4Label = new System.Windows.Forms.Label();
            this.title4TextBox = new System.Windows.Forms.TextBox();
            this.title5Label = new System.Windows.Forms.Label();
            this.title5TextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // title1Label
            // 
            this.title1Label.AutoSize = true;
            this.title1Label.Location = new System.Drawing.Point(12, 18);
            this.title1Label.Name = "title1Label";
            this.title1Label.Size = new System.Drawing.Size(120, 13);
            this.title1Label.TabIndex = 0;
            this.title1Label.Text = "Custom Data 1 Title:";
            // 
            // title1TextBox
            // 
            this.title1TextBox.Location = new System.Drawing.Point(140, 15);
            this.title1TextBox.Name = "title1TextBox";
            this.title1TextBox.Size = new System.Drawing.Size(200, 20);
            this.title1TextBox.TabIndex = 1;
            // 
            // title2Label
            // 
            this.title2Label.AutoSize = true;
            this.title2Label.Location = new System.Drawing.Point(12, 48);
            this.title2Label.Name = "title2Label";
            this.title2Label.Size = new System.Drawing.Size(120, 13);
            this.title2Label.TabIndex = 2;
            this.title2Label.Text = "Custom Data 2 Title:";
            // 
            // title2TextBox
            // 
            this.title2TextBox.Location = new System.Drawing.Point(140, 45);
            this.title2TextBox.Name = "title2TextBox";
            this.title2TextBox.Size = new System.Drawing.Size(200, 20);
            this.title2TextBox.TabIndex = 3;
            // 
            // title3Label
            // 
            this.title3Label.AutoSize = true;
            this.title3Label.Location = new System.Drawing.Point(12, 78);
            this.title3Label.Name = "title3Label";
            this.title3Label.Size = new System.Drawing.Size(120, 13);
            this.title3Label.TabIndex = 4;
            this.title3Label.Text = "Custom Data 3 Title:";
            // 
            // title3TextBox
            // 
            this.title3TextBox.Location = new System.Drawing.Point(140, 75);
            this.title3TextBox.Name = "title3TextBox";
            this.title3TextBox.Size = new System.Drawing.Size(200, 20);
            this.title3TextBox.TabIndex = 5;
            // 
            // title4Label
            // 
            this.title4Label.AutoSize = true;
            this.title4Label.Location = new System.Drawing.Point(12, 108);
            this.title4Label.Name = "title4Label";
            this.title4Label.Size = new System.Drawing.Size(120, 13);
            this.title4Label.TabIndex = 6;
            this.title4Label.Text = "Custom Data 4 Title:";
            // 
            // title4TextBox
            // 
            this.title4TextBox.Location = new System.Drawing.Point(140, 105);
            this.title4TextBox.Name = "title4TextBox";
            this.title4TextBox.Size = new System.Drawing.Size(200, 20);
            this.title4TextBox.TabIndex = 7;
            // 
            // title5Label
            // 
            this.title5Label.AutoSize = true;
            this.title5Label.Location = new System.Drawing.Point(12, 138);
            this.title5Label.Name = "title5Label";
            this.title5Label.Size = new System.Drawing.Size(120, 13);
            this.title5Label.TabIndex = 8;
            this.title5Label.Text = "Custom Data 5 Title:";
            // 
            // title5TextBox
            // 
            this.title5TextBox.Location = new System.Drawing.Point(140, 135);
            this.title5TextBox.Name = "title5TextBox";
            this.title5TextBox.Size = new System.Drawing.Size(200, 20);
            this.title5TextBox.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(184, 165);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(265, 165);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CustomDataTitles
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(354, 200);
            this.Controls.Add(this.title1Label);
            this.Controls.Add(this.title1TextBox);
            this.Controls.Add(this.title2Label);
            this.Controls.Add(this.title2TextBox);
            this.Controls.Add(this.title3Label);
            this.Controls.Add(this.title3TextBox);
            this.Controls.Add(this.title4Label);
            this.Controls.Add(this.title4TextBox);
            this.Controls.Add(this.title5Label);
            this.Controls.Add(this.title5TextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomDataTitles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Data Titles";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label title1Label;
        private System.Windows.Forms.TextBox title1TextBox;
        private System.Windows.Forms.Label title2Label;
        private System.Windows.Forms.TextBox title2TextBox;
        private System.Windows.Forms.Label title3Label;
        private System.Windows.Forms.TextBox title3TextBox;
        private System.Windows.Forms.Label title4Label;
        private System.Windows.Forms.TextBox title4TextBox;
        private System.Windows.Forms.Label title5Label;
        private System.Windows.Forms.TextBox title5TextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
