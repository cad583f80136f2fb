namespace Common.MVVM
{
    using System.ComponentModel;

    /// <summary>
    /// Base class of bindable objects: raises <see cref="PropertyChanged"/> for the view.
    /// </summary>
    public class ObservableItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
