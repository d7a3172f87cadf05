/*
 * Adds, replaces and removes verification schemes in the list that RepositoryCache stores as JSON.
 * Every change follows the same path: read the whole list, change it in memory, and await a save
 * of the whole list back to the file. Entries are matched by their ID, and the methods return
 * false only when no entry with that ID exists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Data.Repository
{
    /// <summary>
    /// 校验方案列表
    /// </summary>
    public class RepositoryVerificationScheme
    {
        private static RepositoryVerificationScheme _instance = new RepositoryVerificationScheme();

        public static RepositoryVerificationScheme Instance { get => _instance; }

        /// <summary>
        /// Shares the single RepositoryCache instance, so all scheme changes go through one file.
        /// </summary>
        private RepositoryCache _repositoryCache = RepositoryCache.Instance;

        private RepositoryVerificationScheme()
        {
        }

        /// <summary>
        /// 读取校验方案列表
        /// </summary>
        /// <returns></returns>
        public Task<List<VerificationScheme>> ReadVerificationSchemeList()
        {
            return _repositoryCache.ReadVerificationSchemes();
        }

        public async Task<bool> AddVerificationScheme(VerificationScheme verificationScheme)
        {
            List<VerificationScheme> verificationSchemes = await _repositoryCache.ReadVerificationSchemes();
            // IDs are not checked for duplicates, and the new scheme goes at the end. The method
            // returns true once the save finishes, while read or write errors surface through the
            // returned task.
            verificationSchemes.Add(verificationScheme);
            await _repositoryCache.SaveVerificationSchemes(verificationSchemes);
            return true;
        }

        /// <summary>
        /// 同步多个校验方案
        /// </summary>
        /// <param name="verificationSchemes"></param>
        /// <returns></returns>
        public async Task<bool> AddVerificationSchemeList(List<VerificationScheme> verificationSchemes)
        {
            var currentList = await _repositoryCache.ReadVerificationSchemes();
            // The incoming schemes are appended in their given order after the stored ones, and
            // duplicates are not filtered.
            currentList.AddRange(verificationSchemes);
            await _repositoryCache.SaveVerificationSchemes(currentList);
            return true;
        }

        /// <summary>
        /// 作废指定校验方案
        /// </summary>
        /// <param name="verificationScheme"></param>
        /// <returns></returns>
        public async Task<bool> DeleteVerificationScheme(VerificationScheme verificationScheme)
        {
            var currentList = await _repositoryCache.ReadVerificationSchemes();
            // Only the first entry with a matching ID is affected, and when none matches nothing
            // is written.
            int index = currentList.FindIndex((x) => x.ID == verificationScheme.ID);
            if (index >= 0)
            {
                currentList.RemoveAt(index);
                await _repositoryCache.SaveVerificationSchemes(currentList);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改指定校验方案
        /// </summary>
        /// <param name="verificationScheme"></param>
        /// <returns></returns>
        public async Task<bool> UpdateVerificationScheme(VerificationScheme verificationScheme)
        {
            var currentList = await _repositoryCache.ReadVerificationSchemes();
            int index = currentList.FindIndex((x) => x.ID == verificationScheme.ID);
            if (index >= 0)
            {
                // The stored object is replaced whole at the same index, so list order is kept.
                currentList[index] = verificationScheme;
                await _repositoryCache.SaveVerificationSchemes(currentList);
                return true;
            }
            return false;
        }
    }
}
