namespace topsis3.Help
{
    partial class open_excel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBox1;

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
            textBox1 = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textBox1.TabIndex = 0;
            textBox1.Text = "برای باز کردن پروژه از اکسل، برگه اول فایل باید این چینش را داشته باشد:\r\n\r\n" +
                "سطر 2: تعداد گزینه ها (ستون A)، تعداد معیارها (ستون B) و تعداد خبرگان (ستون C).\r\n" +
                "سطر 7: وزن هر معیار، از ستون B.\r\n" +
                "سطر 8: نوع هر معیار، + یا -، از ستون B.\r\n" +
                "سطر 9: نام معیارها، از ستون B.\r\n" +
                "از سطر 10: نام گزینه ها در ستون A و ماتریس خبره اول از ستون B؛ ماتریس هر خبره بعدی به اندازه تعداد گزینه ها به اضافه 2 سطر پایین تر می آید.\r\n\r\n" +
                "ذخیره در اکسل از داخل نرم افزار همین چینش را می نویسد و می توانید آن را الگو قرار دهید.";
            // 
            // open_excel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(460, 260);
            Controls.Add(textBox1);
            Name = "open_excel";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "آموزش باز کردن از اکسل";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
