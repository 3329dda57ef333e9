// Stand-in for Xamarin.CommunityToolkit.ObjectModel: the range collection and the async command
// with a typed parameter.
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    /// <summary>
    /// Empty here; the toolkit's class adds AddRange, RemoveRange and ReplaceRange.
    /// </summary>
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
    }

    public class AsyncCommand<T> : ICommand
    {
        readonly Func<T, Task> _execute;

        public AsyncCommand(Func<T, Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await _execute((T)parameter);
    }
}
