using System.ComponentModel;

namespace Renmevik.Common
{
    /// <summary>
    /// Base of the objects that announce the changes of their properties.
    /// </summary>
    public class BindableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the listeners that <paramref name="propertyName"/> changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// True when the change <paramref name="e"/> concerns <paramref name="propertyName"/>; an
        /// empty name means every property changed.
        /// </summary>
        /// <summary>
        /// The interface-thread dispatcher; null while no platform is installed, and then
        /// notifications are raised on the calling thread.
        /// </summary>
        protected IExtendedDispatcher Dispatcher
        {
            get { return PlatformCommonFactorySupplier.IsInstalled ? ExtendedDispatcher.Dispatcher : null; }
        }

        public static bool IsProperty(object sender, PropertyChangedEventArgs e, string propertyName)
        {
            return string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == propertyName;
        }
    }
}
