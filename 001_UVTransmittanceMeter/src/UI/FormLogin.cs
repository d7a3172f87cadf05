/*
 * Login dialog. InitView replaces the labels, buttons and title with MultiLanguage results for the
 * same Chinese texts. A click on the login button checks the account and password through
 * UserApi.Login, then requires the "Verification" permission before ending with DialogResult.OK;
 * any other outcome shows a message and ends with Cancel.
 */
using System;
using System.Windows.Forms;
using Globalization;
using UV_TransmittanceMeter.Net;
using UV_TransmittanceMeter.UI;
using UV_TransmittanceMeter.Domain;
using WebAPI.Tables;
namespace UV_TransmittanceMeter.UI
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class FormLogin : BaseForm
    {
        public FormLogin() { InitializeComponent(); }


        /// <summary>
        /// 初始化界面
        /// </summary>
        protected override void InitView()
        {
            base.InitView();
            this.Text = MultiLanguage.ToMultiLanguage("登录");
            this.labelControlAccount.Text = MultiLanguage.ToMultiLanguage("用户名");
            this.labelControlPassword.Text = MultiLanguage.ToMultiLanguage("密码");
            this.simpleButtonLogin.Text = MultiLanguage.ToMultiLanguage("登录");
            this.simpleButtonExit.Text = MultiLanguage.ToMultiLanguage("退出");
        }
        protected override void InitData()
        {
            base.InitData();
        }
        private void SimpleButtonLogin_Click(object sender, EventArgs e)
        {
            string userName = this.textEditAccount.Text;
            string userPassword = this.textEditPassword.Text;
            // A non-empty returned string means the login failed and holds the message to show;
            // currUser is not read afterwards.
            string error = UserApi.Login(userName, userPassword, out User currUser);
            if (!String.IsNullOrEmpty(error))//登录错误
            {
                FormShowHelper.ShowMessage(error);
                DialogResult = DialogResult.Cancel;
            }
            else//登录成功
            {
                // Valid credentials alone are not enough: without this permission the dialog still
                // ends in Cancel.
                if (UseCaseAuthorityJudge.Invoke("Verification"))
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("没有此功能权限，请联系厂家开通"));
                    DialogResult = DialogResult.Cancel;
                }
            }
            // Runs on every path, so the caller always gets the DialogResult set above.
            this.Close();
        }
        private void SimpleButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
