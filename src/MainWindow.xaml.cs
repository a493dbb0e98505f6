/*
 * Main WPF window of a tool that rewrites a connected YubiKey and logs each result as a row in a
 * user-chosen CSV file. YubiKeyController tracks the connected keys and performs the rewrite, and
 * CsvController reads and writes the log. Window_Loaded applies the language and subscribes to
 * device arrival and removal events. Each event refreshes the display and, during a continuous
 * run, starts another rewrite when exactly one key is attached. The fields _isRewriting,
 * _rewritable, _csvFilePath, _yubiKeyDataList and _messagePattern are shared by all handlers.
 * BtnRewrite_Click must set the path and load the list before SwitchComponentStatus sets
 * _isRewriting and the first rewrite starts.
 */
using DeviceSettingsTool.Device;
using DeviceSettingsTool.Util;
using DeviceSettingsTool.View;
using log4net;
using MahApps.Metro.Controls;
using MaterialDesignThemes.Wpf;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Yubico.YubiKey;

namespace DeviceSettingsTool {
    /// <summary>
    /// YubiKey不揮発性情報再書き込みツールのメインウィンドウ
    /// </summary>
    public partial class MainWindow : MetroWindow {
        // アプリケーション情報
        public static readonly string APP_TITLE = "NorteRel Device Settings Tool";
        public static readonly string SHORT_APP_TITLE = "Device Settings Tool";

        // ロガー
        private static readonly ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Tracks connected keys; GetTargetYubiKey returns a pair of the key info (Item1) and the
        /// number of connected keys (Item2).
        /// </summary>
        private YubiKeyController _yubiKeyController;
        /// <summary>
        /// Null until the user picks a file in BtnRewrite_Click; that file is then reused by later
        /// clicks until the user declines the already-rewritten prompt.
        /// </summary>
        private string _csvFilePath;
        /// <summary>
        /// True only during a continuous-mode run, because BtnRewrite_Click passes the toggle state
        /// to SwitchComponentStatus; device events check it before starting the next rewrite.
        /// </summary>
        private bool _isRewriting;
        /// <summary>
        /// Recomputed on every UpdateYubiKeyInfo call and true only when exactly one key is
        /// connected.
        /// </summary>
        private bool _rewritable;
        /// <summary>
        /// Holds one row per serial number; after each successful rewrite the whole list is written
        /// to the CSV.
        /// </summary>
        private List<Model.YubiKeyData> _yubiKeyDataList;
        /// <summary>
        /// Last non-tooltip status, restored when the mouse leaves a button and re-rendered when
        /// the language changes.
        /// </summary>
        private MessagePattern _messagePattern;

        /// <summary>
        /// 初期化
        /// </summary>
        public MainWindow() {
            InitializeComponent();
            try {
                _yubiKeyController = new YubiKeyController();
                _yubiKeyDataList = new List<Model.YubiKeyData>();
            } catch (Exception ex) {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// 起動時の処理
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e) {
            _logger.Info(SHORT_APP_TITLE + " (" + Utility.GetAppVersion() + ") is activated.");
            try {
                var languageList = new List<Model.LanguageItem> {
                    new Model.LanguageItem("en", "English"),
                    new Model.LanguageItem("ja", "日本語")
                };
                // A saved language wins; otherwise the OS two-letter UI language is used, and
                // unsupported codes fall back, e.g. "fr" becomes "en".
                var currentCultureName = string.IsNullOrEmpty(Properties.Settings.Default.Language)
                    ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : Properties.Settings.Default.Language;
                if (!languageList.Any(l => l.Id == currentCultureName)) {
                    currentCultureName = "en";
                }

                Title = SHORT_APP_TITLE;
                SplLanguage.ItemsSource = languageList;
                // Selects by the raw saved setting rather than currentCultureName, so with no
                // saved language Find returns null and nothing is selected; currentCultureName is
                // only passed to the precautions dialog.
                SplLanguage.SelectedItem = languageList.Find(l => l.Id == Properties.Settings.Default.Language);

                // YubiKeyの接続情報を取得
                UpdateYubiKeyInfo();

                // YubiKeyの差込・引抜を監視
                var yubiKeyDeviceListener = YubiKeyDeviceListener.Instance;
                // The controller updates its key list first, so UpdateYubiKeyInfo sees the new
                // count and sets _rewritable before the rewrite check runs.
                yubiKeyDeviceListener.Arrived += (s, evt) => { // YubiKey Inserted
                    _yubiKeyController.ArriveYubiKey(s, evt);
                    UpdateYubiKeyInfo();
                    if (_isRewriting && _rewritable) {
                        PerformYubiKeyRewritingProcess();
                    }
                };
                // A rewrite can also start on removal, e.g. when two keys were attached and one is
                // pulled, leaving exactly one.
                yubiKeyDeviceListener.Removed += (s, evt) => { // YubiKey Removed
                    _yubiKeyController.RemoveYubiKey(s, evt);
                    UpdateYubiKeyInfo();
                    if (_isRewriting && _rewritable) {
                        PerformYubiKeyRewritingProcess();
                    }
                };

                // YubiKey再書き込みツール使用に際しての注意事項(確認済みの場合は表示しない)
                // TryParse yields false when the setting is missing or unparsable, so the dialog
                // is skipped only when InitPrecautions parses as "false".
                if (!bool.TryParse(ConfigurationManager.AppSettings["InitPrecautions"], out bool isNotChecked) || isNotChecked)
                    await DialogHostEx.ShowDialog(CustomDialogHost, new PrecautionsDialog(currentCultureName, languageList));
            } catch (Exception ex) {
                // Failures during startup are only logged, so the window still opens.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// バージョンダイアログを表示
        /// </summary>
        private void BtnVersion_Click(object sender, RoutedEventArgs e) {
            // The dialog task is not awaited and its result is ignored.
            DialogHostEx.ShowDialog(CustomDialogHost, new VersionDialog(APP_TITLE));
        }

        /// <summary>
        /// YubiKeyの不揮発性情報再書き込み実行
        /// </summary>
        private async void BtnRewrite_Click(object sender, RoutedEventArgs e) {
            _logger.Info(String.Format("Rewrite button clicked.(Continuous Rewrite Mode = {0})", TglContinuousMode.IsOn));

            // The confirmation text adds the continuous or single-rewrite description according to
            // the toggle.
            string msg = Properties.Resources.RewriteConfirm + Environment.NewLine;
            if (TglContinuousMode.IsOn) {
                msg += Properties.Resources.RewritePattern2;
            } else {
                msg += Properties.Resources.RewritePattern1;
            }
            
            // Cancelling here leaves the path, the list and all controls unchanged.
            if (!await GetConfirm(msg)) {
                return;
            }

            if (_csvFilePath == null) { // CSVファイルがまだ設定されていない場合
                var dialog = new SaveFileDialog {
                    Title = Properties.Resources.FileDialogTitle,
                    Filter = Properties.Resources.FileDialogFilter + "(*.csv)|*.csv",
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    FileName = "configuration_log.csv",
                };
                // ShowDialog returns a nullable bool; both null and false count as cancel.
                if (!dialog.ShowDialog().GetValueOrDefault()) {
                    return;
                }
                _csvFilePath = dialog.FileName;
            }
            _logger.Debug("The CSV selected is " + _csvFilePath + ".");
            // An existing file replaces the in-memory list; for a new file the current list is
            // kept as it is.
            if (File.Exists(_csvFilePath)) {
                _yubiKeyDataList = CsvController.ReadCsvFile(_csvFilePath);
            }
            // Prompts whenever the list holds rows, whether they were read from the file or added
            // earlier in this session.
            if (_yubiKeyDataList.Count > 0) { // 書き込み済のYubiKeyが存在する場合
                if (!await GetConfirm(Properties.Resources.AlreadyRewrittenConfirm)) {
                    // Clearing the path and the list makes the next click ask for a file again
                    // and keeps the declined file's rows out of it.
                    _csvFilePath = null;
                    _yubiKeyDataList.Clear();
                    return;
                }
            }
            // Continuous mode gives Stop on, toggle and Rewrite off; single mode disables all
            // three until the rewrite finishes.
            SwitchComponentStatus(TglContinuousMode.IsOn, false);
            // Not awaited; PerformYubiKeyRewritingProcess catches its own exceptions.
            PerformYubiKeyRewritingProcess();
        }

        /// <summary>
        /// 再書き込み処理の停止
        /// </summary>
        private async void BtnStop_Click(object sender, RoutedEventArgs e) {
            if (await GetConfirm(Properties.Resources.StopConfirm)) {
                // Clearing _isRewriting stops device events from starting rewrites; Rewrite and
                // the toggle are re-enabled only if exactly one key is attached.
                SwitchComponentStatus(false, _rewritable);
                SetStatusMessage(MessagePattern.Stop);
                _logger.Info("The rewriting process is terminated.");
            }
        }

        /// <summary>
        /// 言語の設定
        /// </summary>
        private void SplLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                // A null selection throws here and the exception is only logged.
                var cultureName = ((Model.LanguageItem)SplLanguage.SelectedItem).Id;
                ResourceService.Current.ChangeCulture(cultureName);
                Properties.Settings.Default.Language = cultureName;
                Properties.Settings.Default.Save();
                // Re-renders the stored status in the newly selected culture.
                SetStatusMessage(_messagePattern);
            } catch (Exception ex) {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// 連続書き込みモードの設定
        /// </summary>
        private void ToggleSwitch_Toggled(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// 再書き込みボタンのツールチップ表示開始
        /// </summary>
        private void BtnRewrite_MouseEnter(object sender, MouseEventArgs e) {
            // The tooltip flag keeps _messagePattern unchanged, so MouseLeave can restore it.
            SetStatusMessage(MessagePattern.RewriteNote, true);
        }

        /// <summary>
        /// 再書き込みボタンのツールチップ非表示
        /// </summary>
        private void BtnRewrite_MouseLeave(object sender, MouseEventArgs e) {
            SetStatusMessage(_messagePattern);
        }

        /// <summary>
        /// 再書き込み停止ボタンのツールチップ表示開始
        /// </summary>
        private void BtnStop_MouseEnter(object sender, MouseEventArgs e) {
            SetStatusMessage(MessagePattern.StopNote, true);
        }

        /// <summary>
        /// 再書き込み停止ボタンのツールチップ非表示
        /// </summary>
        private void BtnStop_MouseLeave(object sender, MouseEventArgs e) {
            SetStatusMessage(_messagePattern);
        }

        /// <summary>
        /// 連続書き込みモードボタンのツールチップ表示開始
        /// </summary>
        private void ToggleSwitch_MouseEnter(object sender, MouseEventArgs e) {
            SetStatusMessage(MessagePattern.ContinuousNote, true);
        }

        /// <summary>
        /// 連続書き込みモードボタンのツールチップ非表示
        /// </summary>
        private void ToggleSwitch_MouseLeave(object sender, MouseEventArgs e) {
            SetStatusMessage(_messagePattern);
        }

        /// <summary>
        /// 操作系のコンポーネントの状態を切り替える
        /// </summary>
        /// <param name="isRewriting">再書き込み処理中フラグ(未指定時は再書き込み処理中フラグと同じ)</param>
        /// <param name="isRewritable">再書き込み可能フラグ(未指定時はnot再書き込み処理中フラグと同じ)</param>
        private void SwitchComponentStatus(bool isRewriting, bool? isRewritable = null) {
            // When isRewritable is given, it sets both the toggle and Rewrite; e.g. (true, false)
            // enables only Stop, and (false, true) enables the toggle and Rewrite but not Stop.
            _isRewriting = isRewriting;
            BtnStop.IsEnabled = isRewriting;
            // Without isRewritable, e.g. SwitchComponentStatus(false), the toggle is disabled and
            // Rewrite is enabled.
            TglContinuousMode.IsEnabled = isRewritable ?? isRewriting;
            BtnRewrite.IsEnabled = isRewritable ?? !isRewriting;
            // Always hides the key action image and stops the progress ring.
            ImgYubiKeyAction.Visibility = Visibility.Collapsed;
            RngProgress.IsActive = false;
        }

        /// <summary>
        /// YubiKeyの接続状態を取得して画面の表示を更新する
        /// </summary>
        private void UpdateYubiKeyInfo() {
            try {
                var yubiKey = _yubiKeyController.GetTargetYubiKey();
                // 再書き込み処理中で無い場合に限って通常とするのは、終了処理をボタン制御のタイミングとは非同期で行っている影響を無くすため
                MessagePattern msgPtn = yubiKey.Item2 == 0 ? MessagePattern.NonKey
                                        : yubiKey.Item2 > 1 ? MessagePattern.MultiKeys
                                        : _isRewriting ? MessagePattern.NoMessage
                                        : MessagePattern.Normal;
                // Set synchronously, before the queued UI update, so the device event handler's
                // check that follows sees the new value.
                _rewritable = yubiKey.Item2 == 1;
                // Control updates are queued to the window's dispatcher thread rather than run
                // inline.
                Dispatcher.InvokeAsync(() => {
                    // Item1 is only dereferenced when this call found exactly one key, as _rewritable
                    // may already be set by a later device event.
                    LblYubiKeyName.Text = yubiKey.Item2 == 1 ? yubiKey.Item1.YubiKeyName : string.Empty;
                    LblSerialNo.Text = yubiKey.Item2 == 1 ? Convert.ToString(yubiKey.Item1.SerialNumber) : string.Empty;
                    LblFirmware.Text = yubiKey.Item2 == 1 ? Convert.ToString(yubiKey.Item1.FirmwareVersion) : string.Empty;
                    if (_isRewriting) {
                        // During a continuous run, an empty slot shows the insert icon; any
                        // connected key shows the remove icon.
                        var iconPath = yubiKey.Item2 == 0 ? "icon/yubikey_insert.png" : "icon/yubikey_remove.png";
                        ImgYubiKeyAction.Source = new BitmapImage(new Uri(iconPath, UriKind.Relative));
                    }
                    // Recomputes the buttons from the current flags, overriding whatever
                    // SwitchComponentStatus set earlier.
                    TglContinuousMode.IsEnabled = !_isRewriting && _rewritable;
                    BtnRewrite.IsEnabled = !_isRewriting && _rewritable;
                    BtnStop.IsEnabled = _isRewriting;
                    SetStatusMessage(msgPtn);
                });
            } catch (Exception ex) {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// YubiKeyの不揮発性情報の再書き込み処理を実行する
        /// </summary>
        private async Task PerformYubiKeyRewritingProcess() {
            _logger.Info("The rewriting process is started.");

            try {
                // The device rewrite and the CSV write run on the thread pool; controls are
                // touched only through Dispatcher.
                await Task.Run(() => {
                    bool success = false;
                    // With no path, success stays false and the fault dialog is shown.
                    if (_csvFilePath != null) {
                        if (_isRewriting) {
                            // Only a continuous run switches to the spinning ring here; in single
                            // mode SwitchComponentStatus has already hidden the image.
                            Dispatcher.InvokeAsync(() => {
                                ChangeVisibilityYubiKeyImage(true);
                            });
                        }
                        // A null result is treated as a failure.
                        var yubiKeyData = _yubiKeyController.RewriteYubiKey();
                        if (yubiKeyData != null) {
                            // Replaces any row with the same serial, e.g. rewriting serial 123
                            // twice leaves one row holding the latest data.
                            _yubiKeyDataList.RemoveAll(y => y.SerialNumber == yubiKeyData.SerialNumber);
                            _yubiKeyDataList.Add(yubiKeyData);
                            // Success here means the CSV write succeeded, not only the device
                            // rewrite.
                            success = CsvController.WriteCsvFile(_csvFilePath, _yubiKeyDataList);
                        }
                    }

                    Dispatcher.InvokeAsync(async () => {
                        if (!success) {
                            SetStatusMessage(MessagePattern.Fault);
                            await DialogHostEx.ShowDialog(CustomDialogHost, new AlertDialog(Properties.Resources.FaultYubiKeyMessage));
                            // A failure ends continuous mode once the alert closes, re-enabling
                            // controls only if one key is attached.
                            SwitchComponentStatus(false, _rewritable);
                            _logger.Warn("YubiKey rewriting failed.");
                        } else if (_isRewriting) {
                            // Waits 800 ms before showing the Next message and the insert/remove
                            // icon.
                            await Task.Delay(800);
                            SetStatusMessage(MessagePattern.Next);
                            ChangeVisibilityYubiKeyImage(false);
                        } else {
                            SetStatusMessage(MessagePattern.Finish);
                            // _isRewriting is false in this branch, so this enables Rewrite and
                            // the toggle and disables Stop.
                            SwitchComponentStatus(_isRewriting, true);
                        }
                    });
                });
            } catch (Exception ex) {
                // Only exceptions from the Task.Run body reach this catch; those thrown inside the
                // dispatched lambda do not.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// 承認ダイアログの表示
        /// </summary>
        private async Task<bool> GetConfirm(string msg) {
            // The cast expects ConfirmDialog to close with a bool result.
            return (bool)await DialogHostEx.ShowDialog(CustomDialogHost, new ConfirmDialog(msg));
        }

        /// <summary>
        /// ステータスの表示を切り替える
        /// </summary>
        /// <param name="msgPtn">表示するメッセージパターン</param>
        private void SetStatusMessage(MessagePattern msgPtn, bool isTooltip = false) {
            // Tooltips leave the stored pattern alone so it can be restored afterwards.
            if (!isTooltip) {
                _messagePattern = msgPtn;
            }
            string msg = string.Empty;
            // NoMessage has no case, so msg stays empty and a continuous run shows only the
            // rewriting header.
            switch (msgPtn) {
                case MessagePattern.Normal:
                    msg = Properties.Resources.NormalYubiKeyMessage;
                    break;
                case MessagePattern.Fault:
                    msg = Properties.Resources.FaultYubiKeyMessage;
                    break;
                case MessagePattern.Next:
                    msg = Properties.Resources.NextYubiKeyMessage;
                    break;
                case MessagePattern.MultiKeys:
                    msg = Properties.Resources.MultiYubiKeyMessage;
                    break;
                case MessagePattern.NonKey:
                    msg = Properties.Resources.NonYubiKeyMessage;
                    break;
                case MessagePattern.Stop:
                    msg = Properties.Resources.StopMessage;
                    break;
                case MessagePattern.Finish:
                    msg = Properties.Resources.FinishYubiKeyMessage;
                    break;
                case MessagePattern.ContinuousNote:
                    msg = Properties.Resources.ContinuousModeExplanation;
                    break;
                case MessagePattern.RewriteNote:
                    msg = Properties.Resources.ExecuteButtonExplanation;
                    break;
                case MessagePattern.StopNote:
                    msg = Properties.Resources.StopButtonExplanation;
                    break;
            }
            // A tooltip gets the explanation header; otherwise a continuous run gets the rewriting
            // header above the message.
            LblStatus.Text = isTooltip ? Properties.Resources.ExplanationStatus + Environment.NewLine + msg
                             : _isRewriting ? Properties.Resources.RewritingStaus + Environment.NewLine + msg
                             : msg;
        }

        /// <summary>
        /// ユーザ定義言語にもとづくデュアルブートメッセージの取得
        /// </summary>
        public string GetDualBootMessage() {
            // Uses the same fallback as Window_Loaded but without the check for supported
            // languages, and switches the culture as a side effect before reading the resource.
            var cultureName = string.IsNullOrEmpty(Properties.Settings.Default.Language)
                                ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : Properties.Settings.Default.Language;
            ResourceService.Current.ChangeCulture(cultureName);
            return Properties.Resources.DualBootMessage;
        }

        /// <summary>
        /// 再書き込み処理中のYubiKey画像と進捗表示を切り替える
        /// </summary>
        /// <param name="isRewritingProcess">再書き込み処理実行中フラグ</param>
        private void ChangeVisibilityYubiKeyImage(bool isRewritingProcess) {
            // True hides the image and spins the ring; false stops the ring and shows the image.
            ImgYubiKeyAction.Visibility = isRewritingProcess ? Visibility.Collapsed : Visibility.Visible;
            RngProgress.IsActive = isRewritingProcess;
        }

        /// <summary>
        /// ステータスに表示するメッセージパターン
        /// </summary>
        private enum MessagePattern {
            Normal = 0,
            Fault = 1,
            MultiKeys = 2,
            Next = 3,
            NonKey = 4,
            Stop = 5,
            Finish = 6,
            ContinuousNote = 7,
            StopNote = 8,
            RewriteNote = 9,
            /// <summary>
            /// Chosen by UpdateYubiKeyInfo when one key is attached during a run, giving a status
            /// with no message body.
            /// </summary>
            NoMessage = 10,
        }
    }
}
