/*
 * Builds license file locations. The token and license files sit under the roaming AppData folder
 * in Ixsato\Licenses, and logs sit under the temp folder. The folder and token paths are computed
 * once and cached in static fields; a race between threads only computes the same string twice.
 * LogFile embeds today's date, giving one log file per app per day.
 */
using System;
using System.IO;

namespace Ixsato.LicenseLT
{
    public class LicensePaths
    {
        public LicensePaths()
        {
        }

        private static string _sourceDirectoryPath;

        public static string SourceDirectoryPath => _sourceDirectoryPath ?? (_sourceDirectoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixsato", "Licenses"));

        private static string _logDirectoryPath;

        public static string LogDirectoryPath => _logDirectoryPath ?? (_logDirectoryPath = Path.Combine(Path.GetTempPath(), "Ixsato", "Licenses"));

        private static string _tokenFilePath;

        /// <summary>
        /// One fixed name, shared by all app ids.
        /// </summary>
        public static string TokenFilePath => _tokenFilePath ?? (_tokenFilePath = Path.Combine(SourceDirectoryPath, "Token_V4.token"));

        /// <summary>
        /// Path to Licence_{appId}_yyyyMMdd.log.
        /// </summary>
        public static string LogFile(string appId)
        {
            // \Ixsato\Licenses\Licence_11_20221013.log
            return Path.Combine(LogDirectoryPath, string.Format("Licence_{0}_{1:yyyyMMdd}.log", appId, DateTime.Today));
        }

        /// <summary>
        /// One license file per app id, overwritten by each successful download.
        /// </summary>
        public static string LicenceFilePath(string appId)
        {
            // \Ixsato\Licenses\Licence_11.licence
            return Path.Combine(SourceDirectoryPath, string.Format("Licence_{0}.licence", appId));
        }
    }
}
