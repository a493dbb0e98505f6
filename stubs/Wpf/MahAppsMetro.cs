// MahApps.Metro の代替: このパッケージはここのパッケージレジストリから取得できないため、
// DeviceSettingsTool が使うメンバーだけを WPF の標準コントロールで実装している。
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls {
    /// <summary>
    /// RightWindowCommands を内容の上、右端に表示するウィンドウ
    /// </summary>
    public class MetroWindow : Window {
        public static readonly DependencyProperty RightWindowCommandsProperty =
            DependencyProperty.Register(nameof(RightWindowCommands), typeof(WindowCommands), typeof(MetroWindow));

        /// <summary>
        /// The commands sit in a strip docked above the content, inside the ordinary Windows frame.
        /// MahApps instead draws its own title bar and puts right window commands there.
        /// </summary>
        public MetroWindow() {
            var commands = new FrameworkElementFactory(typeof(ContentPresenter));
            commands.SetValue(DockPanel.DockProperty, Dock.Top);
            commands.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Right);
            commands.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(RightWindowCommandsProperty));
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(commands);
            panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            var decorator = new FrameworkElementFactory(typeof(AdornerDecorator));
            decorator.AppendChild(panel);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.AppendChild(decorator);
            Template = new ControlTemplate(typeof(MetroWindow)) { VisualTree = border };
        }

        public WindowCommands RightWindowCommands {
            get { return (WindowCommands)GetValue(RightWindowCommandsProperty); }
            set { SetValue(RightWindowCommandsProperty, value); }
        }
    }

    /// <summary>
    /// ウィンドウのコマンドを横に並べる
    /// </summary>
    public class WindowCommands : StackPanel {
        public WindowCommands() {
            Orientation = Orientation.Horizontal;
        }
    }

    /// <summary>
    /// 選択肢から1つを選ぶボタン(ItemsSource, SelectedItem, SelectionChanged は ComboBox のもの)
    /// </summary>
    public class SplitButton : ComboBox {
    }

    /// <summary>
    /// オン・オフを切り替えるスイッチ
    /// </summary>
    public class ToggleSwitch : CheckBox {
        public event RoutedEventHandler Toggled;

        /// <summary>
        /// IsOn is read-only here and derived from IsChecked. In MahApps it is a settable
        /// dependency property.
        /// </summary>
        public bool IsOn => IsChecked == true;

        protected override void OnChecked(RoutedEventArgs e) {
            base.OnChecked(e);
            Toggled?.Invoke(this, e);
        }

        protected override void OnUnchecked(RoutedEventArgs e) {
            base.OnUnchecked(e);
            Toggled?.Invoke(this, e);
        }
    }

    /// <summary>
    /// 処理中を示すインジケータ(IsActive の間だけ表示する)
    /// </summary>
    public class ProgressRing : ProgressBar {
        public ProgressRing() {
            IsIndeterminate = true;
            VerticalAlignment = VerticalAlignment.Center;
        }

        public bool IsActive {
            get { return Visibility == Visibility.Visible; }
            set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
    }
}
