namespace DeviceSettingsTool.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DeviceSettingsTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup 操作の現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Action のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ActionLabel {
            get {
                return ResourceManager.GetString("ActionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再書込みが実施済みのYubiKeyです。次のYubiKeyに交換して「Execute」ボタンを押して下さい。のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string AlreadyRewrittenConfirm {
            get {
                return ResourceManager.GetString("AlreadyRewrittenConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   閉じる(&amp;C)... のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string CloseItem {
            get {
                return ResourceManager.GetString("CloseItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modeを継続とした時に、YubiKeyから取り出しても連続してYubiKeyの再設定を行うモードに移行します。そのモードに移行している場合、次のYubiKeyが挿入されます。 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ContinuousModeExplanation {
            get {
                return ResourceManager.GetString("ContinuousModeExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本ツールは、YubiHSM2が 2.0.4,  2.1.1およびそれ以降版に実施されている設定と機能が既に実施済みのYubiHSM2には実行しないで下さい のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string DualBootMessage {
            get {
                return ResourceManager.GetString("DualBootMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Execute のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteButton {
            get {
                return ResourceManager.GetString("ExecuteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modeを 継続 に変更した状態で押すと、連続でYubiKeyを書き換えるモードに移行はじめます。 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteButtonExplanation {
            get {
                return ResourceManager.GetString("ExecuteButtonExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modeを継続時に、YubiKeyを挿入するとできるようになるボタンで押すと連続でYubiKeyを書き換えるモードに移行はじめます。 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ExplanationStatus {
            get {
                return ResourceManager.GetString("ExplanationStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YubiKey のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FaultYubiKeyMessage {
            get {
                return ResourceManager.GetString("FaultYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YubiKey firmware files (YubiKey_*.bin) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FileDialogFilter {
            get {
                return ResourceManager.GetString("FileDialogFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select a firmware file ... のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FileDialogTitle {
            get {
                return ResourceManager.GetString("FileDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル(&amp;F)... のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FileMenuItem {
            get {
                return ResourceManager.GetString("FileMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取り外して下さい のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FinishYubiKeyMessage {
            get {
                return ResourceManager.GetString("FinishYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Firmware Revision のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string FirmwareLabel {
            get {
                return ResourceManager.GetString("FirmwareLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプ(&amp;H) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string HelpMenuItem {
            get {
                return ResourceManager.GetString("HelpMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使い方(&amp;I)... のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string HowToItem {
            get {
                return ResourceManager.GetString("HowToItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示言語(&amp;L) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string LanguageLabel {
            get {
                return ResourceManager.GetString("LanguageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   English (&amp;N) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string LanguageSwitchItem {
            get {
                return ResourceManager.GetString("LanguageSwitchItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mode のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string ModeLabel {
            get {
                return ResourceManager.GetString("ModeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   複数挿入されています のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string MultiYubiKeyMessage {
            get {
                return ResourceManager.GetString("MultiYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   交換して下さい のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NextYubiKeyMessage {
            get {
                return ResourceManager.GetString("NextYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未挿入 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NonYubiKeyMessage {
            get {
                return ResourceManager.GetString("NonYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YubiKey再設定完了 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string NormalYubiKeyMessage {
            get {
                return ResourceManager.GetString("NormalYubiKeyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   付加機能無効化 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OffToggle {
            get {
                return ResourceManager.GetString("OffToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   付加機能有効化 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string OnToggle {
            get {
                return ResourceManager.GetString("OnToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注意事項 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string Precautions {
            get {
                return ResourceManager.GetString("Precautions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   手動でYubiKeyを正常挿入しても 状態が未挿入のままの場合は、YubiKeyを抜き差しして下さい。 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string PrecautionsMessage1 {
            get {
                return ResourceManager.GetString("PrecautionsMessage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本ツールを「管理者として実行」で実施して、書き込みや検証中にUSB抜差等で通信エラーが発生すると
        ///再実行してもYubiKeyが,認識できなくなります。その際は、本ツールを一度終了させて、通常実行して下さい。　
        /// のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string PrecautionsMessage2 {
            get {
                return ResourceManager.GetString("PrecautionsMessage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常終了したYubiKeyです。このYubiKeyを挿入したままでも再書込みが出来ますが、再書込みしますか？ のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RewriteConfirm {
            get {
                return ResourceManager.GetString("RewriteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [再書込み確認]{YubiKey}再書込みモード のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RewritePattern1 {
            get {
                return ResourceManager.GetString("RewritePattern1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [再書込み処理]{YubiKey}再書込みモード のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RewritePattern2 {
            get {
                return ResourceManager.GetString("RewritePattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再書込みモード のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string RewritingStaus {
            get {
                return ResourceManager.GetString("RewritingStaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string SerialNoLabel {
            get {
                return ResourceManager.GetString("SerialNoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器設定(&amp;S) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingMenuItem {
            get {
                return ResourceManager.GetString("SettingMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusLabel {
            get {
                return ResourceManager.GetString("StatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stop のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string StopButton {
            get {
                return ResourceManager.GetString("StopButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Executeで始まった連続モードを停止する。 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string StopButtonExplanation {
            get {
                return ResourceManager.GetString("StopButtonExplanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   停止 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string StopConfirm {
            get {
                return ResourceManager.GetString("StopConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業を停止しますか？ のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string StopMessage {
            get {
                return ResourceManager.GetString("StopMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン(&amp;V) のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string VersionItem {
            get {
                return ResourceManager.GetString("VersionItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YubiKey情報 のようなローカライズされた文字列を検索します。
        /// </summary>
        public static string YubiKeyInfoLabel {
            get {
                return ResourceManager.GetString("YubiKeyInfoLabel", resourceCulture);
            }
        }
    }
}
