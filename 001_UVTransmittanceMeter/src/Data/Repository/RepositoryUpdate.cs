/*
 * Asks the web interface for the latest published version of this software and reports whether an
 * update should be offered. It returns the version details through an out parameter, and a single
 * shared instance is used.
 */
using UV_TransmittanceMeter.App;
using UV_TransmittanceMeter.Tool;
using WebAPI.Tables;

namespace UV_TransmittanceMeter.Data.Repository
{
    public class RepositoryUpdate
    {
        private static RepositoryUpdate _instance = new RepositoryUpdate();

        /// <summary>
        /// 实例
        /// </summary>
        public static RepositoryUpdate Instance { get => _instance; }

        private RepositoryUpdate()
        {
        }

        /// <summary>
        /// 检查版本是否有更新
        /// </summary>
        /// <param name="version">返回的版本信息</param>
        /// <param name="isCheckIgnoreBuild">是否检查忽略的build</param>
        /// <returns>是否存在更新</returns>
        public bool CheckVersionUpdate(out Versions version, bool isCheckIgnoreBuild = true)
        {
            // A non-empty string from GetUpdateVersion is treated as failure, so no update is
            // reported.
            if (!string.IsNullOrEmpty(WebInterfaceHelper.GetUpdateVersion(AppConfig.SoftwareIdentification, AppConfig.BuildVersionNumber, out version)))
            {
                return false;
            }

            if (version == null)
            {
                return false;
            }

            // For example, local build 12 against server build 12 gives false, and server build 13
            // gives true. With isCheckIgnoreBuild false, any non-null version counts as an update.
            if (isCheckIgnoreBuild && AppConfig.Instance.Build.Value >= version.build)
            {
                return false;
            }

            return true;
        }
    }
}
