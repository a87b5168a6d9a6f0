/*
 * Dialog that takes a new password twice, checks its length and that both entries match, then asks
 * the server to set it for the current profile's account. Every outcome is reported through
 * MsgBoxWriter. The form closes after a server attempt, whether it succeeded or not, and stays
 * open on a validation error so the entries can be corrected.
 */
using System;
using System.Windows.Forms;

namespace RenviLin.N
{
    public partial class ChangePwd : Form
    {
        public static string OldPWD;
        public static string NewPWD;
        public static string LoginID;
        public ChangePwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both boxes are masked or unmasked together.
        /// </summary>
        private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowPassword.Checked)
            {
                tbNewPWD.UseSystemPasswordChar = false;
                tbRetypeNewPWD.UseSystemPasswordChar = false; 
            }
            else
            {
                tbNewPWD.UseSystemPasswordChar = true;
                tbRetypeNewPWD.UseSystemPasswordChar = true;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Accepted lengths are 6 to 11 inclusive: 5 characters is rejected here, 11 passes,
            // and 12 is rejected by the next check.
            if (tbNewPWD.Text.Length < 6)
            {
                MsgBoxWriter.Write("Password Length at Least 6 in Length", MsgBoxType.ERROR);
            }
            else if (tbNewPWD.Text.Length > 11)
            {
                MsgBoxWriter.Write(" Password Length Must be Less than 11", MsgBoxType.ERROR);
            }
            else if (tbRetypeNewPWD.Text != tbNewPWD.Text)
            {
                MsgBoxWriter.Write("New Password Not Correct", MsgBoxType.ERROR);
            }
            else
            {
                // The retyped text equals the new text at this point. The account ID comes from
                // MainForm.Profile, so a profile must be loaded.
                if (UI2ServerMsgSender.UpdatePassword(MainForm.Profile.AcctID, tbRetypeNewPWD.Text))
                    MsgBoxWriter.Write("Success in Password change", MsgBoxType.INFO);
                else
                    MsgBoxWriter.Write("Failure in Password change", MsgBoxType.INFO);
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
