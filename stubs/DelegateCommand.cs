// Stand-in for Prism.Core's DelegateCommand<T>, which no package registry here serves: an ICommand
// that hands on to CommunityToolkit.Mvvm's RelayCommand<T>.
namespace Prism.Commands
{
    using System;
    using System.Windows.Input;
    using CommunityToolkit.Mvvm.Input;

    public class DelegateCommand<T> : ICommand
    {
        private readonly RelayCommand<T> _command;

        public DelegateCommand(Action<T> executeMethod)
        {
            _command = new RelayCommand<T>(executeMethod);
        }

        public event EventHandler CanExecuteChanged
        {
            add => _command.CanExecuteChanged += value;
            remove => _command.CanExecuteChanged -= value;
        }

        public bool CanExecute(object parameter) => _command.CanExecute(parameter);

        public void Execute(object parameter) => _command.Execute(parameter);
    }
}
