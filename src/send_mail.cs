/*
 * Checks that the e-mail, subject and message fields are filled, then builds an SMTP message and
 * sends it on a new thread so the window stays responsive. The send button is disabled while a
 * message is out, and only the reset button enables it again. The reset button also clears the
 * subject and message. Success is passed back to the UI thread through Invoke.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;

namespace topsis3
{
    public partial class send_mail : Form
    {
        public send_mail()
        {
            InitializeComponent();
        }

        private void send_mail_Load(object sender, EventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are checked in the order e-mail, subject, message. Only the first empty
                // one is reported, and nothing is sent.
                if (textBox1.Text == "")
                {
                    MessageBox.Show("ایمیل خود را در کادر مربوطه وارد کنید");
                }
                else if (textBox2.Text == "")
                {
                    MessageBox.Show("عنوان موضوع را در کادر مربوطه وارد کنید");
                }
                else if (richTextBox1.Text == "")
                {
                    MessageBox.Show("متن را در کادر مربوطه وارد کنید");
                }
                else
                {
                    button1.Text = "...در حال ارسال...";
                    // Keeps a second click from starting another send until button2_Click enables
                    // the button again.
                    button1.Enabled = false;
                    MailMessage mail = new MailMessage();
                    SmtpClient SmtpServer = new SmtpClient(Properties.Settings.Default.smtp_host);
                    mail.From = new MailAddress("sender@mail.example");
                    mail.To.Add("feedback@mail.example");
                    // The From address is fixed, so the user's own address reaches the recipient
                    // only inside this subject line.
                    mail.Subject = textBox2.Text + " " + textBox1.Text + "نرم افزار ویکور ";
                    mail.Body = richTextBox1.Text;
                    SmtpServer.Port = 587;
                    SmtpServer.Credentials = new NetworkCredential("smtp-user@mail.example", "<SMTP_PASSWORD>");
                    SmtpServer.EnableSsl = true;
                 // Send blocks until the server answers, so it runs off the UI thread. The lambda
                 // captures mail and SmtpServer.
                 Thread thread= new Thread(() => 
                   { 
                        try
                        {
                            SmtpServer.Send(mail);
                            // Controls belong to the UI thread, so the label change and the dialog
                            // are run there through Invoke.
                            this.Invoke(new Action(() => 
                            { 
                                button1.Text = "پیام ارسال شد";
                                MessageBox.Show("پیام شما با موفقیت ارسال شد");
                            }
                            ));
                        
                        }
                        catch (Exception p)
                        {
                            // After a failed send, button1 stays disabled until button2 is
                            // clicked.
                            MessageBox.Show(p.ToString());
                        }
                        finally
                        {
                            mail.Dispose();
                            SmtpServer.Dispose();
                        }
                    });
                    thread.Start();
                }
            }
            catch (Exception b)
            {
                // Catches only what is thrown before thread.Start returns. Failures inside Send
                // are handled on the worker thread.
                MessageBox.Show(b.ToString());
                MessageBox.Show("خطا.اتصال اینترنت خود را بررسی نمایید و توجه کنید فایروال ویندوز اجازه دسترسی داشته باشد");
                button1.Text = "ارسال پیام";
                button1.Enabled = true;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            button1.Enabled = true;
            button1.Text = "ارسال پیام";
            // textBox1 keeps the e-mail address so another message can be sent without typing it
            // again.
            textBox2.Text = "";
            richTextBox1.Text = "";
        }
    }
}
