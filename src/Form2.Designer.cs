namespace topsis3
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;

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
            label1 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(388, 110);
            label1.TabIndex = 0;
            label1.Text = "برنامه فعال نشده است و به صورت آزمایشی اجرا می شود.\n\nدر اجرای آزمایشی: حداکثر 4 گزینه و 4 معیار، 5 بار ذخیره در اکسل یا ورد، بدون چاپ و بدون باز کردن پروژه از اکسل.";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(12, 130);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(124, 30);
            button1.TabIndex = 1;
            button1.Text = "ادامه";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // Form2
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(412, 172);
            Controls.Add(button1);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form2";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "اجرای آزمایشی";
            ResumeLayout(false);
        }

        #endregion
    }
}
