/*
 * Adds error reporting to the AsyncCommand base class. The generic class wraps the base CanRun and
 * RunAsync. When a dialog is given, domain, timeout, network and any other exceptions are shown as
 * alerts instead of being thrown. Without a dialog, each exception is rethrown unchanged. The
 * non-generic class fixes the parameter type to object and passes each of its constructor
 * overloads to the matching generic one.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;

namespace VALMELIN
{
    /// <summary>
    /// Every overload only adapts its delegates and forwards the optional dialog to the generic
    /// base.
    /// </summary>
    public class VALMELINAsyncCommand : VALMELINAsyncCommand<object>
    {
        /// <summary>
        /// Delegates without a parameter are wrapped in lambdas that ignore the command argument; a
        /// missing can-execute delegate becomes one that always returns true.
        /// </summary>
        public VALMELINAsyncCommand(Func<Task> executeAsync, IDialog dialog = null) :
            base(async _ => await executeAsync(), _ => true, dialog)
        { }

        public VALMELINAsyncCommand(Func<Task> executeAsync, Func<bool> queryCanExecute, IDialog dialog = null) :
            base(async _ => await executeAsync(), _ => queryCanExecute(), dialog)
        { }

        public VALMELINAsyncCommand(Func<Task> executeAsync, Func<object, bool> queryCanExecute, IDialog dialog = null) :
            base(async _ => await executeAsync(), queryCanExecute, dialog)
        { }

        public VALMELINAsyncCommand(Func<object, Task> executeAsync, IDialog dialog = null) :
            base(executeAsync, _ => true, dialog)
        { }

        public VALMELINAsyncCommand(Func<object, Task> executeAsync, Func<bool> queryCanExecute, IDialog dialog = null) :
            base(executeAsync, _ => queryCanExecute(), dialog)
        { }

        public VALMELINAsyncCommand(Func<object, Task> executeAsync, Func<object, bool> queryCanExecute, IDialog dialog = null) :
            base(executeAsync, queryCanExecute, dialog)
        { }
    }

    public class VALMELINAsyncCommand<TCommandParameter> : AsyncCommand<TCommandParameter>
    {
        /// <summary>
        /// Null means no alerts are shown, so every caught exception is rethrown.
        /// </summary>
        private IDialog _dialog;

        public VALMELINAsyncCommand(Func<Task> executeAsync, IDialog dialog = null) :
            base(async _ => await executeAsync(), _ => true)
        {
            _dialog = dialog;
        }

        public VALMELINAsyncCommand(Func<Task> executeAsync, Func<bool> queryCanExecute, IDialog dialog = null) :
            base(async _ => await executeAsync(), _ => queryCanExecute())
        {
            _dialog = dialog;
        }

        public VALMELINAsyncCommand(Func<Task> executeAsync, Func<TCommandParameter, bool> queryCanExecute, IDialog dialog = null) :
            base(async _ => await executeAsync(), queryCanExecute)
        {
            _dialog = dialog;
        }

        public VALMELINAsyncCommand(Func<TCommandParameter, Task> executeAsync, IDialog dialog = null) :
            base(executeAsync, _ => true)
        {
            _dialog = dialog;
        }

        public VALMELINAsyncCommand(Func<TCommandParameter, Task> executeAsync, Func<bool> queryCanExecute, IDialog dialog = null) :
            base(executeAsync, _ => queryCanExecute())
        {
            _dialog = dialog;
        }

        public VALMELINAsyncCommand(Func<TCommandParameter, Task> executeAsync, Func<TCommandParameter, bool> queryCanExecute, IDialog dialog = null) :
            base(executeAsync, queryCanExecute)
        {
            _dialog = dialog;
        }

        /// <summary>
        /// Errors raised while evaluating can-execute make the command disabled, returning false
        /// after a synchronous alert, when a dialog is present.
        /// </summary>
        public override bool CanRun(TCommandParameter parameter)
        {
            try
            {
                return base.CanRun(parameter);
            }
            catch (Taldara.Components.Exceptions.DomainException ex)
            {
                if (_dialog != null)
                {
                    // Domain exceptions supply their own title (ShortDescription) and body text.
                    _dialog.ShowAlertDialog(ex.ShortDescription, ex.Message);
                    return false;
                }

                throw;
            }
            catch (TimeoutException)
            {
                if (_dialog != null)
                {
                    // Timeout and network errors use the same localized text for both the alert
                    // title and its message.
                    _dialog.ShowAlertDialog(Localizations.Localized.msgRequestTimedOut, Localizations.Localized.msgRequestTimedOut);
                    return false;
                }

                throw;
            }
            catch (Taldara.Components.Exceptions.NetworkException)
            {
                if (_dialog != null)
                {
                    _dialog.ShowAlertDialog(Localizations.Localized.msgNetworkError, Localizations.Localized.msgNetworkError);
                    return false;
                }

                throw;
            }
            catch (Exception ex)
            {
                if (_dialog != null)
                {
                    // Unexpected errors get a generic localized title but show the exception's own
                    // message.
                    _dialog.ShowAlertDialog(Localizations.Localized.msgUnknownError, ex.Message);
                    return false;
                }

                throw;
            }
        }

        /// <summary>
        /// When a dialog is present, the exception is swallowed after the alert is awaited, so
        /// callers see the command complete normally.
        /// </summary>
        public override async Task RunAsync(TCommandParameter parameter)
        {
            try
            {
                await base.RunAsync(parameter);
            }
            catch (Taldara.Components.Exceptions.DomainException ex)
            {
                if (_dialog != null)
                {
                    await _dialog.ShowAlertDialogAsync(ex.ShortDescription, ex.Message);
                }
                else
                {
                    throw;
                }
            }
            catch (TimeoutException)
            {
                if (_dialog != null)
                {
                    await _dialog.ShowAlertDialogAsync(Localizations.Localized.msgRequestTimedOut, Localizations.Localized.msgRequestTimedOut);
                }
                else
                {
                    throw;
                }
            }
            catch (Taldara.Components.Exceptions.NetworkException)
            {
                if (_dialog != null)
                {
                    await _dialog.ShowAlertDialogAsync(Localizations.Localized.msgNetworkError, Localizations.Localized.msgNetworkError);
                }
                else
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                if (_dialog != null)
                {
                    await _dialog.ShowAlertDialogAsync(Localizations.Localized.msgUnknownError, ex.Message);
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
