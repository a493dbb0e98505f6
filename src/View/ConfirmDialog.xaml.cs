/*
 * Sets the confirmation text. This code-behind has no handler, so the true or false result is not
 * produced here.
 */
using System.Windows.Controls;

namespace DeviceSettingsTool.View {
    /// <summary>
    /// 確認ダイアログ(OKでtrue、Cancelでfalseを結果として閉じる)
    /// </summary>
    public partial class ConfirmDialog : UserControl {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="msg">確認メッセージ</param>
        public ConfirmDialog(string msg) {
            InitializeComponent();
            LblMessage.Text = msg;
        }
    }
}
