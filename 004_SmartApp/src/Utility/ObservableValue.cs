using System.ComponentModel;

namespace SmartApp.Utility
{
    /// <summary>
    /// A single bindable value, e.g. as a page's BindingContext.
    /// </summary>
    public class ObservableValue<T> : INotifyPropertyChanged
    {
        private T _value;

        public ObservableValue(T value)
        {
            _value = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get => _value;
            set
            {
                // Raises PropertyChanged on every set, even when the new value equals the old one.
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }
    }
}
