/*
 * Holds one shared instance that exposes the generated resource strings. ChangeCulture sets the
 * culture used by every lookup, then raises PropertyChanged for Resources. Listeners then re-read
 * every string in the new language.
 */
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DeviceSettingsTool
{
    public class ResourceService : INotifyPropertyChanged
    {
        public static ResourceService Current => _current;

        #region [ InotifyPropertyChanged Members ]

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private readonly Properties.Resources _resources = new Properties.Resources();
        private static readonly ResourceService _current = new ResourceService();

        public ResourceService() { }

        public Properties.Resources Resources => _resources;

        public void ChangeCulture(string name)
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown name, so the culture
            // and the event stay unchanged.
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
            // One notification on Resources covers every string, because each getter reads Culture
            // at call time.
            RaisePropertyChanged("Resources");
        }
    }
}
