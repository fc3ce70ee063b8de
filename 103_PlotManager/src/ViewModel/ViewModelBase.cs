/*
 * RelayCommand wraps a delegate as a WPF ICommand, with an optional predicate deciding whether it
 * is enabled. ViewModelBase supplies the PropertyChanged event that derived view models raise
 * through NotifyPropertyChanged, which lets bound views refresh. ChartViewModel derives from
 * ViewModelBase and builds its commands from RelayCommand.
 */
using System;
using System.ComponentModel;

using PlotManager.Model;

namespace PlotManager.ViewModel
{
    public class RelayCommand : System.Windows.Input.ICommand
    {
        readonly Action<object> execute;
        readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute) : this(execute, null) { }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A null action is rejected here, so Execute never calls a null delegate.
            if (execute == null) throw new ArgumentNullException("execute");
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled.
            return canExecute == null ? true : canExecute(parameter);
        }
        /// <summary>
        /// Forwards subscriptions to CommandManager.RequerySuggested, so WPF re-checks CanExecute
        /// when it sees input or focus changes. This class has no way to raise the event on demand.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }
        public void Execute(object parameter) { execute(parameter); }
    }

    public class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        #region Constructor
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Safe notify of changed properties
        /// </summary>
        /// <param name="propertyName"></param>
        public void NotifyPropertyChanged(string propertyName)
        {
            // PropertyChanged is null until a handler subscribes; the check skips raising it when
            // nothing is listening.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
