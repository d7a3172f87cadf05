using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Tests;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Spectrophotometer.Tests;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Domain;
using UV_TransmittanceMeter.Net;
using UV_TransmittanceMeter.UI;
using WebAPI.Tests;
using Xunit;

namespace VerificationJobs.Tests
{
    [Collection("WebServer")]
    public class GateTests
    {
        public GateTests(WebServerFixture web) => _ = AppHost.Settings;

        /// <summary>
        /// 设置→仪器验证: without a device it asks to connect; with one it asks to log in on the server: a wrong
        /// password shows the server's message, the right one meets the Verification authority check, which refuses;
        /// the next click asks to log in again (the token the refused login left does not open the manager).
        /// </summary>
        [Fact]
        public void VerificationGateRefusesOnEveryTry()
        {
            AppConfig.Instance.Build.Value = 10012;                          // the offered build is ignored: no update window at start
            var seen = new List<string>();
            using (var standIn = new StandIn())
            {
                AppHost.RunProgram<FormMain>(main =>
                {
                    var item = AppHost.Field<BarButtonItem>(main, "barButtonItemInstrumentVerification");
                    void Try(Action answer)
                    {
                        var task = Task.Run(answer);
                        AppHost.Click(item);
                        task.Wait();
                    }
                    void LogIn(string password) => Jobs.Answer<FormLogin>(f =>
                    {
                        AppHost.Field<TextEdit>(f, "textEditAccount").Text = WebServerFixture.Account;
                        AppHost.Field<TextEdit>(f, "textEditPassword").Text = password;
                        f.BeginInvoke(new Action(AppHost.Field<SimpleButton>(f, "simpleButtonLogin").PerformClick));
                    });

                    Try(() => seen.Add(Jobs.AnswerMessage()));
                    Assert.True(Task.Run(() => RepositoryDevice.Instance.Connect(standIn.Port)).Result);
                    Jobs.Wait(() => AppHost.Field<ViewModelMain>(main, "_viewModel").UiState.DeviceConnected, "connected");
                    Try(() => { LogIn("wrong-password"); seen.Add(Jobs.AnswerMessage()); });
                    Try(() => { LogIn(WebServerFixture.Password); seen.Add(Jobs.AnswerMessage()); });
                    Assert.False(string.IsNullOrEmpty(GlobalApi.UserToken));
                    Try(() => seen.Add(Jobs.Answer<Form>(f => f.Close(), f => f is FormLogin || f is FormVerificationSchemeManager).GetType().Name));
                    RepositoryDevice.Instance.Disconnect();
                });
            }
            Assert.Equal(new[] { "请先连接设备", "账号或密码错误", "没有此功能权限，请联系厂家开通", nameof(FormLogin) }, seen);
        }

        /// <summary>The authority check refuses without the authority, with it expired, and with another one held.</summary>
        [Theory]
        [InlineData(null, 0)]
        [InlineData("Verification", -1)]
        [InlineData("Verification", 0)]
        [InlineData("CreateVerificationSchemes", 30)]
        public void AuthorityCheckRefuses(string held, int expiresInDays)
        {
            var before = GlobalApi.Authorities;
            GlobalApi.Authorities = held == null ? new List<Authority>()
                : new List<Authority> { new Authority { Id = held, Name = held, ExpireIn = DateTime.Now.AddDays(expiresInDays) } };
            try
            {
                Assert.False(UseCaseAuthorityJudge.Invoke("Verification"));
            }
            finally
            {
                GlobalApi.Authorities = before;
            }
        }
    }
}
