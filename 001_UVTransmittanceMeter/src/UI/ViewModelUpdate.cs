/*
 * Checks for, downloads, verifies and launches an upgrade package for a given version, and reports
 * progress and errors to the bound UI. The constructor fixes the package path from the version,
 * and Update either downloads it first or runs it directly. Both routes end in RunAppas, which
 * checks the MD5 against the package URL, then starts the installer elevated or reports why it
 * could not. UIState holds the observable values the page binds to, mainly the version, the file
 * path and the update button's enabled flag and caption.
 */
using System;
using System.IO;
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Data.Repository;
using UV_TransmittanceMeter.Tool;
using WebAPI.Tables;
using Globalization;

namespace UV_TransmittanceMeter.UI
{
    public class ViewModelUpdate
    {
        /// <summary>
        /// 请求消息
        /// </summary>
        public MessageAction MessageAction;
        /// <summary>
        /// 设置ui绑定对象
        /// </summary>
        public readonly UIState UiState = new UIState();

        /// <summary>
        /// The package path is the upgrade folder plus "UpgradePackage_" and the version string, so
        /// version "2.1" maps to UpgradePackage_2.1.exe in that folder, and the same version always
        /// reuses the same file.
        /// </summary>
        public ViewModelUpdate(Versions version)
        {
            UiState.Version.Value = version;
            UiState.FileName.Value = Path.Combine(RepositoryCache.PackageUpgradePath, "UpgradePackage_" + version.version + ".exe");
        }
        /// <summary>
        /// 忽略升级
        /// </summary>
        public void IgnoreVersion()
        {
            // Stores the offered version's build number in the app config's Build field.
            AppConfig.Instance.Build.Value = UiState.Version.Value.build;
        }

        public void Update()
        {
            // An existing package skips the download and goes straight to the MD5 check, so a
            // corrupt leftover file is caught there and deleted.
            if (!File.Exists(UiState.FileName.Value))
                Download();
            else
                RunAppas();
        }

        private void Download()
        {
            // The first callback turns download progress into a disabled button caption, e.g. 42
            // gives the localized label followed by "(42)%". The second callback runs verification
            // and launch once the download completes.
            WebInterfaceHelper.DownloadNewVersion(UiState.FileName.Value, AppConfig.BuildVersionNumber, UiState.Version.Value, (send, e) =>
            {
                UiState.UpdateBtnState.Value = (false, string.Format(MultiLanguage.ToMultiLanguage("正在下载({0})"), e.ProgressPercentage.ToString("0.##")) + "%");
            }, (send, e) =>
            {
                RunAppas();
            });
        }

        private void RunAppas()
        {
            try
            {
                // Disables the button while the check and the launch run.
                UiState.UpdateBtnState.Value = (false, MultiLanguage.ToMultiLanguage("立即更新"));
                var fileName = UiState.FileName.Value;

                // A hash mismatch deletes the file, so the next Update call downloads it again
                // instead of reusing the bad copy.
                if (!WebInterfaceHelper.CheckUpdateFileMD5(fileName, WebInterfaceHelper.PackageUrl(AppConfig.BuildVersionNumber, UiState.Version.Value)))
                {
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                    MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("安装包损坏，请重新下载！"));
                }
                else if (WebInterfaceHelper.RunAppasAdmin(fileName, ""))
                {
                    // Ends this process with exit code 0 once the elevated installer has started.
                    Environment.Exit(0);
                }
                else
                {
                    MessageAction.Invoke(MultiLanguage.ToMultiLanguage("请允许来自未知发布者的应用对你的设备进行更改"));
                }
            }
            catch (Exception ex)
            {
                MessageAction.Invoke(ex.Message);
            }
            // Re-enables the button on every path that returns, including after a caught
            // exception.
            UiState.UpdateBtnState.Value = (true, MultiLanguage.ToMultiLanguage("立即更新"));
        }

        /// <summary>
        /// 页面对应属性
        /// </summary>
        public class UIState
        {
            /// <summary>
            /// 更新版本 信息
            /// </summary>
            public ObservableField<Versions> Version = new ObservableField<Versions>(null);
            /// <summary>
            /// 更新进度条
            /// </summary>
            public ObservableField<int> UpdateProgress = new ObservableField<int>(0);
            /// <summary>
            /// 下载的文件名/最终运行的文件名
            /// </summary>
            public ObservableField<string> FileName = new ObservableField<string>(string.Empty);
            /// <summary>
            /// 处理中 界面禁止操作
            /// </summary>
            public ObservableField<bool> IsHandle = new ObservableField<bool>(false);
            /// <summary>
            /// 升级按钮状态
            /// </summary>
            public ObservableField<(bool,string)> UpdateBtnState = new ObservableField<(bool, string)>((true, MultiLanguage.ToMultiLanguage("立即更新")));
        }
    }
}
