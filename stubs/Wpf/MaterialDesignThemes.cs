// MaterialDesignThemes の代替: このパッケージはここのパッケージレジストリから取得できないため、
// DeviceSettingsTool が使うメンバーだけを WPF の標準コントロールで実装している。
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf {
    /// <summary>
    /// 内容を表示し、ダイアログを開いている間はその上にダイアログを重ねて表示する
    /// </summary>
    public class DialogHost : Grid {
        /// <summary>
        /// 開いているダイアログを閉じる(コマンドパラメータがダイアログの結果になる)
        /// </summary>
        public static readonly RoutedCommand CloseDialogCommand = new RoutedCommand();

        private Border _overlay;
        private TaskCompletionSource<object> _result;

        public DialogHost() {
            CommandBindings.Add(new CommandBinding(CloseDialogCommand, (s, e) => Close(e.Parameter), (s, e) => e.CanExecute = _result != null));
        }

        internal Task<object> Show(object content) {
            // 開いている間は開けない(呼び出し元が待たない場合もあるため、例外は Task で返す)
            if (_result != null) {
                return Task.FromException<object>(new System.InvalidOperationException("DialogHost is already open."));
            }
            // The dialog is a dimmed Border added as a child of this Grid. In
            // MaterialDesignThemes, DialogHost is a ContentControl instead.
            _overlay = new Border {
                Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0)),
                Child = new Border {
                    Background = Brushes.White,
                    Padding = new Thickness(16),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = new ContentPresenter { Content = content }
                }
            };
            Children.Add(_overlay);
            _result = new TaskCompletionSource<object>();
            return _result.Task;
        }

        private void Close(object result) {
            var closing = _result;
            Children.Remove(_overlay);
            _overlay = null;
            _result = null;
            closing.SetResult(result);
        }
    }

    /// <summary>
    /// ダイアログ表示の拡張メソッド
    /// </summary>
    public static class DialogHostEx {
        /// <summary>
        /// 指定した要素自身か祖先の DialogHost にダイアログを表示し、閉じた時の結果を返す
        /// </summary>
        public static Task<object> ShowDialog(this DependencyObject childDependencyObject, object content) {
            var element = childDependencyObject;
            while (!(element is DialogHost)) {
                element = VisualTreeHelper.GetParent(element);
            }
            return ((DialogHost)element).Show(content);
        }
    }
}
