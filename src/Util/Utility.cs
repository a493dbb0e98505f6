/*
 * Returns the running program's assembly version as text, which VersionDialog shows after "Version
 * ".
 */
using System.Reflection;

namespace DeviceSettingsTool.Util {
    /// <summary>
    /// 共通処理
    /// </summary>
    public static class Utility {
        /// <summary>
        /// アプリケーションのバージョンを取得する
        /// </summary>
        public static string GetAppVersion() {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
