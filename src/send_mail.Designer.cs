namespace topsis3
{
    partial class send_mail
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            button2 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(350, 91);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 13);
            label1.TabIndex = 0;
            label1.Text = "متن";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(350, 55);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(39, 13);
            label2.TabIndex = 1;
            label2.Text = "موضوع";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(350, 18);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 13);
            label3.TabIndex = 2;
            label3.Text = "ایمیل شما";
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.SystemColors.ControlLight;
            button1.Location = new System.Drawing.Point(12, 226);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(124, 30);
            button1.TabIndex = 3;
            button1.Text = "ارسال پیام";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(12, 15);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(332, 20);
            textBox1.TabIndex = 4;
            // 
            // textBox2
            // 
            textBox2.Location = new System.Drawing.Point(12, 52);
            textBox2.Name = "textBox2";
            textBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            textBox2.Size = new System.Drawing.Size(332, 20);
            textBox2.TabIndex = 5;
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new System.Drawing.Point(12, 91);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            richTextBox1.Size = new System.Drawing.Size(332, 129);
            richTextBox1.TabIndex = 6;
            richTextBox1.Text = "";
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(142, 226);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(99, 30);
            button2.TabIndex = 7;
            button2.Text = "شروع مجدد";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // send_mail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(412, 261);
            Controls.Add(button2);
            Controls.Add(richTextBox1);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "send_mail";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ارسال پیام";
            Load += send_mail_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
