namespace UV_TransmittanceMeter.UI
{
    partial class FormLogin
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
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAccount = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditAccount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonExit
            // 
            this.simpleButtonExit.Location = new System.Drawing.Point(236, 144);
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonExit.TabIndex = 11;
            this.simpleButtonExit.Text = "退出";
            this.simpleButtonExit.Click += new System.EventHandler(this.SimpleButtonExit_Click);
            // 
            // simpleButtonLogin
            // 
            this.simpleButtonLogin.Location = new System.Drawing.Point(124, 144);
            this.simpleButtonLogin.Name = "simpleButtonLogin";
            this.simpleButtonLogin.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonLogin.TabIndex = 10;
            this.simpleButtonLogin.Text = "登录";
            this.simpleButtonLogin.Click += new System.EventHandler(this.SimpleButtonLogin_Click);
            // 
            // labelControlPassword
            // 
            this.labelControlPassword.Appearance.Options.UseTextOptions = true;
            this.labelControlPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPassword.Location = new System.Drawing.Point(74, 95);
            this.labelControlPassword.Name = "labelControlPassword";
            this.labelControlPassword.Size = new System.Drawing.Size(67, 14);
            this.labelControlPassword.TabIndex = 9;
            this.labelControlPassword.Text = "密码";
            // 
            // labelControlAccount
            // 
            this.labelControlAccount.Appearance.Options.UseTextOptions = true;
            this.labelControlAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAccount.Location = new System.Drawing.Point(74, 52);
            this.labelControlAccount.Name = "labelControlAccount";
            this.labelControlAccount.Size = new System.Drawing.Size(67, 14);
            this.labelControlAccount.TabIndex = 8;
            this.labelControlAccount.Text = "用户名";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(147, 92);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.Properties.UseSystemPasswordChar = true;
            this.textEditPassword.Size = new System.Drawing.Size(164, 20);
            this.textEditPassword.TabIndex = 7;
            // 
            // textEditAccount
            // 
            this.textEditAccount.Location = new System.Drawing.Point(147, 49);
            this.textEditAccount.Name = "textEditAccount";
            this.textEditAccount.Size = new System.Drawing.Size(164, 20);
            this.textEditAccount.TabIndex = 6;
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 221);
            this.Controls.Add(this.simpleButtonExit);
            this.Controls.Add(this.simpleButtonLogin);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.labelControlAccount);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.textEditAccount);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormLogin";
            this.Text = "登录";
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccount.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLogin;
        private DevExpress.XtraEditors.LabelControl labelControlPassword;
        private DevExpress.XtraEditors.LabelControl labelControlAccount;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.TextEdit textEditAccount;
    }
}
