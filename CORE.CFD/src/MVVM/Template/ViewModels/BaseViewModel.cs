using System.ComponentModel;

namespace CORE.MVVM.Template.ViewModels
{
    /// <summary>
    /// Base of every view model: tells bound views when one of its properties changes.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
