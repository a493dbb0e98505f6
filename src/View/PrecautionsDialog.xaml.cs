/*
 * Shows the usage precautions with a language chooser and an option to hide them on later starts.
 * Choosing a language calls ResourceService.Current.ChangeCulture with the item's culture name.
 * Clicking OK with the box ticked stores "false" under InitPrecautions in the exe's configuration
 * file.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace DeviceSettingsTool.View {
    /// <summary>
    /// YubiKey再書き込みツール使用に際しての注意事項ダイアログ
    /// </summary>
    public partial class PrecautionsDialog : UserControl {
        // ロガー
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cultureName">表示する言語のカルチャ名</param>
        /// <param name="languages">切り替えられる言語</param>
        public PrecautionsDialog(string cultureName, List<Model.LanguageItem> languages) {
            InitializeComponent();
            // If no item's Id equals cultureName, Find gives null and no language starts out
            // selected.
            CmbLanguage.ItemsSource = languages;
            // 選択するとSelectionChangedで表示言語が切り替わる
            CmbLanguage.SelectedItem = languages.Find(l => l.Id == cultureName);
        }

        /// <summary>
        /// 表示言語の切り替え
        /// </summary>
        private void CmbLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            ResourceService.Current.ChangeCulture(((Model.LanguageItem)CmbLanguage.SelectedItem).Id);
        }

        /// <summary>
        /// 確認済みの場合は次回から表示しないよう設定ファイルに書き込む
        /// </summary>
        private void BtnOk_Click(object sender, RoutedEventArgs e) {
            // IsChecked is bool?, so an indeterminate state counts as unticked and leaves the
            // setting untouched.
            if (ChkConfirm.IsChecked != true) {
                return;
            }
            try {
                // ConfigurationUserLevel.None opens the configuration file next to the exe, not a
                // per-user file, so a save in a folder without write access fails into the catch.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // If appSettings has no InitPrecautions entry, the indexer gives null and this
                // line throws, and the failure is only logged.
                config.AppSettings.Settings["InitPrecautions"].Value = "false";
                config.Save();
            } catch (Exception ex) {
                _logger.Error(ex);
            }
        }
    }
}
