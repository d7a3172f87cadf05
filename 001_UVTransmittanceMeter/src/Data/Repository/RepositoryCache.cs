/*
 * Stores the app's settings as files in an app-named folder under the user's Personal (Documents)
 * folder. General settings are saved as protobuf binary, and verification schemes as a JSON list.
 * One shared instance is created when the type loads. Its constructor makes sure the Setting
 * folder exists, so the later File.Create calls have a directory to write into. Scheme reads and
 * all saves run on the thread pool through Task.Run and return tasks for callers to await, while
 * the general-settings read runs synchronously.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Data.Repository
{
    public class RepositoryCache
    {
        /// <summary>
        /// 获取本地升级缓存路径
        /// </summary>
        public static string PackageUpgradePath
        {
            get
            {
                // The path is rebuilt on every get, and the folder is created if it is missing, so
                // callers can write into it at once, e.g.
                // Documents\UV-TransmittanceMeter\PackageUpgrade.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + $"\\{AppName}\\PackageUpgrade";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }//文件夹创建
                return path;
            }
        }

        private static readonly string AppName = "UV-TransmittanceMeter";

        /// <summary>
        /// Static initializers run in textual order, so AppName must stay above this line and
        /// CacheFilePath above _instance; otherwise the constructor would see null.
        /// </summary>
        private static readonly string CacheFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + $"\\{AppName}\\Setting";
        private static RepositoryCache _instance = new RepositoryCache();
        public static RepositoryCache Instance { get => _instance; }
        private readonly string _generalSettingsFilePath = $"{CacheFilePath}\\GeneralSettings.bin";
        private readonly object _generalSettingLock = new object();
        private readonly string _verificationSchemesFilePath = $"{CacheFilePath}\\VerificationSchemes.bin";
        private readonly object _verificationSchemesLock = new object();

        private RepositoryCache()
        {
            if (!Directory.Exists(CacheFilePath))
            {
                Directory.CreateDirectory(CacheFilePath);
            }
        }

        /// <summary>
        /// 读取通用化设置数据
        /// </summary>
        /// <returns></returns>
        public GeneralSettings ReadGeneralSettings()
        {
            // Returns null when nothing has been saved yet, so callers must treat null as "no
            // stored settings".
            if (!File.Exists(_generalSettingsFilePath))
            {
                return null;
            }
            using (FileStream file = File.OpenRead(_generalSettingsFilePath))
            {
                // Protobuf-net rebuilds the GeneralSettings object from the binary file contents.
                return Serializer.Deserialize<GeneralSettings>(file);
            }
        }

        public Task SaveGeneralSettings(GeneralSettings settings)
        {
            return Task.Run(() =>
            {
                // The lock keeps concurrent saves from writing the file at the same time, and
                // File.Create truncates the old contents first.
                lock (_generalSettingLock)
                using (FileStream file = File.Create(_generalSettingsFilePath))
                {
                    Serializer.Serialize(file, settings);
                }
            });
        }

        public Task<List<VerificationScheme>> ReadVerificationSchemes()
        {
            return Task.Run(() =>
            {
                if (!File.Exists(_verificationSchemesFilePath))
                {
                    // A missing file gives an empty list rather than null, so callers can Add to
                    // the result directly.
                    return new List<VerificationScheme>();
                }
                using (var file = File.OpenRead(_verificationSchemesFilePath))
                using (var stream = new StreamReader(file))
                {
                    var schemes = JsonConvert.DeserializeObject<List<VerificationScheme>>(stream.ReadToEnd());
                    // Json.NET returns null for text such as the JSON literal null, and this is
                    // turned into an empty list too.
                    if (schemes == null)
                    {
                        return new List<VerificationScheme>();
                    }
                    return schemes;
                }
            });
        }

        public Task SaveVerificationSchemes(List<VerificationScheme> schemes)
        {
            return Task.Run(() =>
            {
                // The whole list is rewritten on every save, and File.Create truncates first so no
                // stale JSON remains.
                lock (_generalSettingLock)
                using (FileStream file = File.Create(_verificationSchemesFilePath))
                using (var stream = new StreamWriter(file))
                {
                    string jsonStr = JsonConvert.SerializeObject(schemes);
                    stream.Write(jsonStr);
                }
            });
        }
    }
}
