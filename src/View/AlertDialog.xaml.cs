using System.Windows.Controls;

namespace DeviceSettingsTool.View {
    /// <summary>
    /// エラーダイアログ
    /// </summary>
    public partial class AlertDialog : UserControl {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public AlertDialog(string msg) {
            InitializeComponent();
            LblMessage.Text = msg;
        }
    }
}
