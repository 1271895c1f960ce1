/*
 * Base class that raises INotifyPropertyChanged events for view models. NotifyPropertyChanged
 * takes the calling property's name by default, and FirePropertyChanged takes any name explicitly.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfControls
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void FirePropertyChanged(string aPropertyName)
        {
            // Copying the delegate first means an unsubscribe between the check and the call
            // cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(aPropertyName));
            }
        }

        public virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            FirePropertyChanged(propertyName);
        }
    }
}
