namespace topsis3
{
    partial class AboutBox1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button okButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            labelProductName = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            labelDescription = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.Location = new System.Drawing.Point(12, 12);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new System.Drawing.Size(360, 20);
            labelProductName.TabIndex = 0;
            labelProductName.Text = "نرم افزار ویکور";
            // 
            // labelVersion
            // 
            labelVersion.Location = new System.Drawing.Point(12, 38);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(360, 20);
            labelVersion.TabIndex = 1;
            // 
            // labelDescription
            // 
            labelDescription.Location = new System.Drawing.Point(12, 64);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new System.Drawing.Size(360, 50);
            labelDescription.TabIndex = 2;
            labelDescription.Text = "رتبه بندی گزینه ها با روش ویکور بر پایه ماتریس تصمیم، وزن معیارها و نظر خبرگان";
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(12, 120);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(100, 28);
            okButton.TabIndex = 3;
            okButton.Text = "تایید";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // AboutBox1
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 160);
            Controls.Add(okButton);
            Controls.Add(labelDescription);
            Controls.Add(labelVersion);
            Controls.Add(labelProductName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "درباره";
            ResumeLayout(false);
        }

        #endregion
    }
}
