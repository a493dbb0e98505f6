/*
 * Allows only one running instance. The app object creates a named mutex, and OnStartup tries to
 * take it without waiting. A second instance shows a warning and shuts down instead of opening the
 * window. OnExit releases and closes the mutex.
 */
using System.Threading;
using System.Windows;

namespace DeviceSettingsTool
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private static readonly string MUTEX_NAME = "YubiOnDeviceSettingsTool";
        private Mutex _mutex = new Mutex(false, MUTEX_NAME);

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // The window is built before the check so its dual-boot message can be shown in the
            // warning.
            var win = new MainWindow();

            if (!_mutex.WaitOne(0, false))
            {
                MessageBox.Show(win.GetDualBootMessage() ?? "", "Caution", MessageBoxButton.OK, MessageBoxImage.Warning);
                _mutex.Close();
                // A null mutex tells OnExit that this instance never owned it, so it skips
                // ReleaseMutex, which throws on an unowned mutex.
                _mutex = null;
                Shutdown();
                return;
            }

            win.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
            if (_mutex != null)
            {
                _mutex.ReleaseMutex();
                _mutex.Close();
            }
        }
    }
}
