namespace RenviLin.N
{
    partial class ChangePwd
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lbRetypeNewPWD = new System.Windows.Forms.Label();
            this.tbRetypeNewPWD = new System.Windows.Forms.TextBox();
            this.lbNewPWD = new System.Windows.Forms.Label();
            this.tbNewPWD = new System.Windows.Forms.TextBox();
            this.cbShowPassword = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(139, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 33);
            this.btnCancel.TabIndex = 121;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Location = new System.Drawing.Point(16, 110);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(121, 33);
            this.btnConfirm.TabIndex = 120;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lbRetypeNewPWD
            // 
            this.lbRetypeNewPWD.AutoSize = true;
            this.lbRetypeNewPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRetypeNewPWD.Location = new System.Drawing.Point(13, 51);
            this.lbRetypeNewPWD.Name = "lbRetypeNewPWD";
            this.lbRetypeNewPWD.Size = new System.Drawing.Size(124, 16);
            this.lbRetypeNewPWD.TabIndex = 119;
            this.lbRetypeNewPWD.Text = "Re-type New PWD:";
            // 
            // tbRetypeNewPWD
            // 
            this.tbRetypeNewPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRetypeNewPWD.Location = new System.Drawing.Point(139, 49);
            this.tbRetypeNewPWD.Name = "tbRetypeNewPWD";
            this.tbRetypeNewPWD.Size = new System.Drawing.Size(113, 22);
            this.tbRetypeNewPWD.TabIndex = 116;
            this.tbRetypeNewPWD.Text = "A12345";
            this.tbRetypeNewPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRetypeNewPWD.UseSystemPasswordChar = true;
            // 
            // lbNewPWD
            // 
            this.lbNewPWD.AutoSize = true;
            this.lbNewPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNewPWD.Location = new System.Drawing.Point(13, 23);
            this.lbNewPWD.Name = "lbNewPWD";
            this.lbNewPWD.Size = new System.Drawing.Size(73, 16);
            this.lbNewPWD.TabIndex = 117;
            this.lbNewPWD.Text = "New PWD:";
            // 
            // tbNewPWD
            // 
            this.tbNewPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNewPWD.Location = new System.Drawing.Point(139, 21);
            this.tbNewPWD.Name = "tbNewPWD";
            this.tbNewPWD.Size = new System.Drawing.Size(113, 22);
            this.tbNewPWD.TabIndex = 115;
            this.tbNewPWD.Text = "A12345";
            this.tbNewPWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNewPWD.UseSystemPasswordChar = true;
            // 
            // cbShowPassword
            // 
            this.cbShowPassword.AutoSize = true;
            this.cbShowPassword.Location = new System.Drawing.Point(16, 87);
            this.cbShowPassword.Name = "cbShowPassword";
            this.cbShowPassword.Size = new System.Drawing.Size(102, 17);
            this.cbShowPassword.TabIndex = 118;
            this.cbShowPassword.Text = "Show Password";
            this.cbShowPassword.UseVisualStyleBackColor = true;
            this.cbShowPassword.CheckedChanged += new System.EventHandler(this.cbShowPassword_CheckedChanged);
            // 
            // ChangePwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(272, 156);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lbRetypeNewPWD);
            this.Controls.Add(this.tbRetypeNewPWD);
            this.Controls.Add(this.lbNewPWD);
            this.Controls.Add(this.tbNewPWD);
            this.Controls.Add(this.cbShowPassword);
            this.Name = "ChangePwd";
            this.Text = "Change Pwd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lbRetypeNewPWD;
        public System.Windows.Forms.TextBox tbRetypeNewPWD;
        private System.Windows.Forms.Label lbNewPWD;
        public System.Windows.Forms.TextBox tbNewPWD;
        private System.Windows.Forms.CheckBox cbShowPassword;
    }
}
