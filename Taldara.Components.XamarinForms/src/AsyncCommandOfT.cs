using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Taldara.Components.XamarinForms
{
    /// <summary>
    /// Command that runs an asynchronous delegate. A parameter that is not a TCommandParameter is
    /// passed on as default(TCommandParameter).
    /// </summary>
    public class AsyncCommand<TCommandParameter> : ICommand
    {
        readonly Func<TCommandParameter, Task> _executeAsync;
        readonly Func<TCommandParameter, bool> _queryCanExecute;

        public event EventHandler CanExecuteChanged;

        public AsyncCommand(Func<TCommandParameter, Task> executeAsync) : this(executeAsync, _ => true)
        {
        }

        public AsyncCommand(Func<TCommandParameter, Task> executeAsync, Func<TCommandParameter, bool> queryCanExecute)
        {
            _executeAsync = executeAsync ?? throw new ArgumentNullException(nameof(executeAsync));
            _queryCanExecute = queryCanExecute ?? throw new ArgumentNullException(nameof(queryCanExecute));
        }

        public virtual bool CanRun(TCommandParameter parameter) => _queryCanExecute(parameter);

        public virtual Task RunAsync(TCommandParameter parameter) => _executeAsync(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        public bool CanExecute(object parameter) => CanRun(Cast(parameter));

        /// <summary>
        /// ICommand.Execute cannot be awaited; an exception thrown by the delegate is rethrown on
        /// the calling context.
        /// </summary>
        public async void Execute(object parameter) => await RunAsync(Cast(parameter));

        static TCommandParameter Cast(object parameter) => parameter is TCommandParameter p ? p : default;
    }
}
