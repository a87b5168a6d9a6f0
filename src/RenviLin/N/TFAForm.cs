/*
 * Runs an e-mailed one-time token check. Step 1 makes a random four-digit code, keeps it in m_key
 * and mails it to MainForm.Profile.Email through the SMTP host, port, SSL setting and credentials
 * from Settings. Step 2 compares the typed token with m_key; on a match it sets the static IsPass
 * flag and closes the form. Exit ends the whole process rather than only closing the dialog.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RenviLin.N
{
    public class TFAForm : Form
    {
        /// <summary>
        /// This flag is static, so it outlives the form and can be read after the dialog closes to
        /// see whether the token was confirmed.
        /// </summary>
        public static bool IsPass;

        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.TextBox tbToken;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConfirmToken;
        private System.Windows.Forms.Button btnGenerateToken;
        public System.Windows.Forms.TextBox tbLoginID;
        private System.Windows.Forms.Label lbLoginID;

        /// <summary>
        /// Stays null until Step 1 runs, so confirming before generating always fails; each
        /// generation replaces the previous code.
        /// </summary>
        private string m_key = null;

        private System.ComponentModel.IContainer components = null;

        public TFAForm()
        {
            InitializeComponent();
        }

        private int GenerateRandomNo()
        {
            int _min = 1111;
            int _max = 9999;
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator _rdm = RandomNumberGenerator.Create())
            {
                _rdm.GetBytes(buffer);
            }
            // The random uint's remainder by 8888 is added to 1111, giving 1111 through 9998. For
            // example, a draw of 10000 leaves 1112 and yields 2223.
            return _min + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(_max - _min));
        }

        private void btnGenerateToken_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the synchronous send runs on the UI thread, and it
            // is re-enabled afterwards whether sending succeeded or failed.
            this.btnGenerateToken.Enabled = false;
            // The key is replaced before sending, so even if mailing fails, this new code is the
            // one Step 2 expects.
            m_key = GenerateRandomNo().ToString();
            try
            {
                using (SmtpClient client = new SmtpClient(Properties.Settings.Default.MailHost, Properties.Settings.Default.MailPort))
                {
                    client.EnableSsl = Properties.Settings.Default.MailSsl;
                    client.Credentials = new NetworkCredential(Properties.Settings.Default.MailUser, Properties.Settings.Default.MailPassword);
                    MailMessage msg = new MailMessage("trading-ui@mail.example", MainForm.Profile.Email, "Bluepeak Trading UI Token", "Your Token is " + m_key);
                    client.Send(msg);
                    MessageBox.Show("Please Checkes Your E-Mail: " + MainForm.Profile.Email, "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception)
            {
                // Any exception from building or sending the mail lands here; the user sees a
                // generic message and the details are dropped.
                MessageBox.Show("Failure in Token Generation; Please Contacts Support Staff", "Info");
            }
            this.btnGenerateToken.Enabled = true;
        }

        private void btnConfirmToken_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces in the typed token are ignored; otherwise the comparison
            // is an exact ordinal match.
            if (m_key != null && m_key.Equals(this.tbToken.Text.Trim()))
            {
                IsPass = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Invalid Token", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Killing the current process ends it at once, skipping form closing events and normal
            // shutdown.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Button();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConfirmToken = new System.Windows.Forms.Button();
            this.btnGenerateToken = new System.Windows.Forms.Button();
            this.tbLoginID = new System.Windows.Forms.TextBox();
            this.lbLoginID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(26, 178);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(190, 27);
            this.btnExit.TabIndex = 100;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tbToken
            // 
            this.tbToken.BackColor = System.Drawing.Color.White;
            this.tbToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToken.Location = new System.Drawing.Point(103, 100);
            this.tbToken.Name = "tbToken";
            this.tbToken.Size = new System.Drawing.Size(113, 22);
            this.tbToken.TabIndex = 99;
            this.tbToken.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(23, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 98;
            this.label1.Text = "Token:";
            // 
            // btnConfirmToken
            // 
            this.btnConfirmToken.BackColor = System.Drawing.Color.White;
            this.btnConfirmToken.Location = new System.Drawing.Point(26, 137);
            this.btnConfirmToken.Name = "btnConfirmToken";
            this.btnConfirmToken.Size = new System.Drawing.Size(190, 27);
            this.btnConfirmToken.TabIndex = 97;
            this.btnConfirmToken.Text = "Step 2: Confirm Token";
            this.btnConfirmToken.UseVisualStyleBackColor = false;
            this.btnConfirmToken.Click += new System.EventHandler(this.btnConfirmToken_Click);
            // 
            // btnGenerateToken
            // 
            this.btnGenerateToken.BackColor = System.Drawing.Color.White;
            this.btnGenerateToken.Location = new System.Drawing.Point(26, 58);
            this.btnGenerateToken.Name = "btnGenerateToken";
            this.btnGenerateToken.Size = new System.Drawing.Size(190, 27);
            this.btnGenerateToken.TabIndex = 96;
            this.btnGenerateToken.Text = "Step 1: Generate Token";
            this.btnGenerateToken.UseVisualStyleBackColor = false;
            this.btnGenerateToken.Click += new System.EventHandler(this.btnGenerateToken_Click);
            // 
            // tbLoginID
            // 
            this.tbLoginID.BackColor = System.Drawing.Color.White;
            this.tbLoginID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLoginID.Location = new System.Drawing.Point(103, 24);
            this.tbLoginID.Name = "tbLoginID";
            this.tbLoginID.Size = new System.Drawing.Size(113, 22);
            this.tbLoginID.TabIndex = 95;
            this.tbLoginID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbLoginID
            // 
            this.lbLoginID.AutoSize = true;
            this.lbLoginID.BackColor = System.Drawing.Color.White;
            this.lbLoginID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoginID.Location = new System.Drawing.Point(23, 27);
            this.lbLoginID.Name = "lbLoginID";
            this.lbLoginID.Size = new System.Drawing.Size(60, 16);
            this.lbLoginID.TabIndex = 94;
            this.lbLoginID.Text = "Login ID:";
            // 
            // TFAForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(248, 245);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tbToken);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConfirmToken);
            this.Controls.Add(this.btnGenerateToken);
            this.Controls.Add(this.tbLoginID);
            this.Controls.Add(this.lbLoginID);
            this.Name = "TFAForm";
            this.Text = "TFAForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
