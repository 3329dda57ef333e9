/*
 * Adapts async delegates, with or without a command parameter, to the AsyncCommand<object> base.
 * Parameterless delegates are wrapped in lambdas that ignore the parameter. A missing can-execute
 * check becomes a predicate that always returns true.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Taldara.Components.XamarinForms
{
    public class AsyncCommand : AsyncCommand<object>, ICommand
    {
        /// <summary>
        /// The command parameter is discarded; awaiting the inner task passes its completion or
        /// exception through to the wrapper.
        /// </summary>
        public AsyncCommand(Func<Task> executeAsync) : base(
            async obj => await executeAsync(),
            obj => true)
        {
        }

        public AsyncCommand(Func<Task> executeAsync, Func<bool> queryCanExecute) : base(
            async obj => await executeAsync(),
            obj => queryCanExecute())
        {
        }

        public AsyncCommand(Func<Task> executeAsync, Func<object, bool> queryCanExecute) : base(async obj => await executeAsync(),
            queryCanExecute)
        {
        }

        public AsyncCommand(Func<object, Task> executeAsync) : base(executeAsync, obj => true)
        {
        }

        public AsyncCommand(Func<object, Task> executeAsync, Func<bool> queryCanExecute) : base(executeAsync,
            obj => queryCanExecute())
        {
        }

        public AsyncCommand(Func<object, Task> executeAsync, Func<object, bool> queryCanExecute) : base(executeAsync,
            queryCanExecute)
        {
        }
    }
}
