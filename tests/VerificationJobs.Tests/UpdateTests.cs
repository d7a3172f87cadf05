using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Tool;
using UV_TransmittanceMeter.UI;
using App.Tests;
using WebAPI.Tests;
using Xunit;

namespace VerificationJobs.Tests
{
    [Collection("WebServer")]
    public class UpdateTests
    {
        readonly WebServerFixture web;

        public UpdateTests(WebServerFixture web)
        {
            this.web = web;
            _ = AppHost.Settings;
        }

        /// <summary>
        /// At start the higher build on the server shows in FormUpdate (version and log); 忽略该版本 stores it, so the
        /// automatic check stays silent for it while 帮助→检测新版本 still offers it; 帮助→关于 shows FormAbout.
        /// </summary>
        [Fact]
        public void StartOffersHigherBuildUntilIgnoredAndHelpMenu()
        {
            AppConfig.Instance.Build.Value = 1;
            string about = null, manual = null;
            AppHost.RunProgram<FormUpdate>(form =>
            {
                new Thread(() =>
                {
                    // the menu is clicked from the main window's own loop, not from within this window's modal one
                    Jobs.Wait(() => form.IsDisposed, "the start's update window closed");
                    Jobs.Answer<FormMain>(main => main.BeginInvoke(new System.Action(() =>
                    {
                        AppHost.Click(AppHost.Field<BarLargeButtonItem>(main, "barLargeButtonItemAbout"));
                        AppHost.Click(AppHost.Field<BarLargeButtonItem>(main, "barLargeButtonItemCheckNewVersion"));
                    })));
                    Jobs.Answer<FormAbout>(f => { about = AppHost.Field<LabelControl>(f, "labelControlBuild").Text; f.Close(); });
                    var offered = Jobs.Answer<FormUpdate>(f => { manual = AppHost.Field<LabelControl>(f, "labelControlVersion").Text; f.Close(); });
                    // closed from the program's own loop once the update window's modal loop has ended: a close within it
                    // leaves Mono's program loop running
                    Jobs.Wait(() => offered.IsDisposed, "the update window closed");
                    Jobs.Answer<FormMain>(main => main.BeginInvoke(new System.Action(main.Close)));
                }).Start();
                Assert.Equal("1.0.12(build:10012)", AppHost.Field<LabelControl>(form, "labelControlVersion").Text);
                Assert.Equal("1. 修正报告导出" + System.Environment.NewLine + "2. 仪器验证改进", AppHost.Field<MemoEdit>(form, "memoEditUpdateContent").Text);
                Jobs.Click(AppHost.Field<HyperlinkLabelControl>(form, "simpleButtonIgnoreVersion"));
            });
            Assert.Equal("build: 10011", about);
            Assert.Equal("1.0.12(build:10012)", manual);
            Assert.Equal(10012, RepositoryCache.Instance.ReadGeneralSettings().Build);
            Assert.False(new ViewModelMain().CheckVersionUpdate(out _, true));
        }

        /// <summary>
        /// 立即更新 in the window 帮助→检测新版本 opened (on the main window's thread after the awaited check): the package
        /// downloads with progress on the button into PackageUpgrade, passes the MD5 check against getFileEtag and goes to
        /// RunAppasAdmin, whose start fails on this non-program (the app's message, in that window, no exit); a corrupted
        /// package on the next try fails the check and is deleted with the message; the try after downloads it again.
        /// </summary>
        [Fact]
        public void UpdateDownloadsChecksAndReachesInstallerStart()
        {
            AppConfig.Instance.Build.Value = 10012;                          // no update window at start
            var messages = new List<string>();
            var captions = new List<string>();
            string file = Path.Combine(RepositoryCache.PackageUpgradePath, "UpgradePackage_1.0.12.exe");
            byte[] package = File.ReadAllBytes(Path.Combine(web.Dir, "packages", (string)web.Seed["versions"][0]["package2"]));
            Task task = null;
            bool done = false;
            AppHost.RunProgram<FormMain>(main =>
            {
                task = Task.Run(() =>
                {
                    SimpleButton button = null;
                    var update = Jobs.Answer<FormUpdate>(f =>
                    {
                        button = AppHost.Field<SimpleButton>(f, "simpleButtonUpdate");
                        button.TextChanged += (s, e) => { lock (captions) captions.Add(button.Text); };
                    });
                    // clicks from the window's message loop, as the mouse does (an invoked click gets its thread's context back after it)
                    void Update() => update.BeginInvoke(new System.Action(() =>
                    {
                        var timer = new System.Windows.Forms.Timer { Interval = 1 };
                        timer.Tick += (s, e) => { timer.Dispose(); button.PerformClick(); };
                        timer.Start();
                    }));
                    string Message() => Jobs.AnswerMessage(owner: update);
                    try
                    {
                        Update();
                        messages.Add(Message());
                        Assert.Equal(package, File.ReadAllBytes(file));
                        File.AppendAllText(file, "corrupt");
                        Update();
                        messages.Add(Message());
                        Assert.False(File.Exists(file));
                        Update();
                        messages.Add(Message());
                        Assert.Equal(package, File.ReadAllBytes(file));
                        Jobs.Wait(() => button.Enabled, "the button enabled again");
                    }
                    finally
                    {
                        update.Invoke(new System.Action(update.Close));
                        Jobs.Wait(() => update.IsDisposed, "the update window closed");
                        done = true;
                        main.BeginInvoke(new System.Action(main.Close));
                    }
                });
                // The click returns at its await, leaving this thread free for the update window: the main window stays
                // open until the task is done with it.
                main.FormClosing += (s, e) => e.Cancel = !done;
                AppHost.Click(AppHost.Field<BarLargeButtonItem>(main, "barLargeButtonItemCheckNewVersion"));
            });
            task.Wait();
            Assert.Equal(new[] { "请允许来自未知发布者的应用对你的设备进行更改", "安装包损坏，请重新下载！", "请允许来自未知发布者的应用对你的设备进行更改" }, messages);
            Assert.Contains("正在下载(100)%", captions);
        }

        /// <summary>The automatic check offers the server's build only above the ignored (stored) build; the manual one always.</summary>
        [Theory]
        [InlineData(1, true, true)]
        [InlineData(10011, true, true)]
        [InlineData(10012, true, false)]
        [InlineData(20000, true, false)]
        [InlineData(20000, false, true)]
        public void UpdateOfferedOnlyAboveIgnoredBuild(int ignored, bool checkIgnored, bool offered)
        {
            AppConfig.Instance.Build.Value = ignored;
            Assert.Equal(offered, RepositoryUpdate.Instance.CheckVersionUpdate(out _, checkIgnored));
        }

        /// <summary>The MD5 check passes only a file whose lowercase MD5 equals getFileEtag's for the package URL.</summary>
        [Fact]
        public void Md5CheckRefusesChangedMissingOrUnknownPackage()
        {
            string package = (string)web.Seed["versions"][0]["package"], url = web.Url + "packages/" + package;
            string file = Path.Combine(Path.GetTempPath(), "pkg-" + System.Guid.NewGuid().ToString("N"));
            File.Copy(Path.Combine(web.Dir, "packages", package), file);
            Assert.True(WebInterfaceHelper.CheckUpdateFileMD5(file, url));
            Assert.False(WebInterfaceHelper.CheckUpdateFileMD5(file, web.Url + "packages/none.pkg"));
            File.AppendAllText(file, " ");
            Assert.False(WebInterfaceHelper.CheckUpdateFileMD5(file, url));
            File.Delete(file);
            Assert.False(WebInterfaceHelper.CheckUpdateFileMD5(file, url));
        }
    }
}
