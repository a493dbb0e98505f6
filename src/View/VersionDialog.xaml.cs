/*
 * Fills the version dialog with the given application name and "Version " followed by the assembly
 * version from Utility.GetAppVersion.
 */
using DeviceSettingsTool.Util;
using System.Windows.Controls;

namespace DeviceSettingsTool.View {
    /// <summary>
    /// バージョンダイアログ
    /// </summary>
    public partial class VersionDialog : UserControl {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="title">アプリケーション名</param>
        public VersionDialog(string title) {
            InitializeComponent();
            LblTitle.Text = title;
            LblVersion.Text = "Version " + Utility.GetAppVersion();
        }
    }
}
