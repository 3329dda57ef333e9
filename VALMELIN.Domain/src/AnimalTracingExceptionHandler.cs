/*
 * Awaits a service request task and turns any exception it raises into a DomainException, so
 * callers deal with one exception type that carries a short title, a readable message and the
 * original exception as inner exception. The title is the caller's shortDescription when it has
 * visible text, otherwise a localized title chosen by the kind of failure. The generic overload
 * does the same and also returns the awaited result.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.Exceptions;

using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Catch clauses are tried top to bottom and the first match wins, so each specific type is
    /// listed before the final Exception clause; moving that clause up would send every failure to
    /// the unknown-error mapping.
    /// </summary>
    public static class AnimalTracingExceptionHandler
    {
        /// <summary>
        /// A server fault's message is built as code, "-", subcode, " : ", reason; missing parts
        /// become empty strings in the concatenation, so a fault without details yields "- : ". A
        /// ResponseException falls back to its own ShortDescription as title, and an empty message
        /// from it or from any other exception becomes the localized unknown-error text.
        /// </summary>
        public static async Task HandleRequestTaskAsync(Task task, string shortDescription = null)
        {
            // The task is created by the caller before it gets here, so only failures surfacing
            // through the task reach these catches; a method that throws synchronously instead of
            // returning a faulted task throws at the call site untranslated.
            try
            {
                await task;
            }
            catch (UnauthorizedException unauthorizedException)
            {
                // The original authentication text is replaced by the localized message and stays
                // reachable only through the inner exception.
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgAuthentificationErrorTitle,
                    Localized.msgAuthentificationErrorMessage, unauthorizedException);
            }
            catch (TimeoutException timeoutException)
            {
                // The localized timeout text serves both as fallback title and as message.
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgRequestTimedOut,
                    Localized.msgRequestTimedOut, timeoutException);
            }
            catch (Taldara.Components.Exceptions.NetworkException networkException)
            {
                // The inner exception's message is preferred because it usually holds the
                // underlying cause; with no inner exception the localized network error is used.
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgNetworkError,
                    networkException.InnerException?.Message ?? Localized.msgNetworkError, networkException);
            }
            catch (System.Net.WebException requestException)
            {
                // The WebException message is passed through unchanged.
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgNetworkError,
                    requestException.Message, requestException);
            }
            catch (ServerFaultException serverException)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgServerError,
                    serverException.Fault?.Code?.ToString() + "-" + serverException.Fault?.Code?.Subcode + " : " +
                    serverException.Fault?.Reason, serverException);
            }
            catch (ResponseException fault)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : fault.ShortDescription,
                    string.IsNullOrEmpty(fault.Message) ? Localized.msgUnknownError : fault.Message, fault);
            }
            catch (Exception ex)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgUnknownError,
                    string.IsNullOrEmpty(ex.Message) ? Localized.msgUnknownError : ex.Message, ex);
            }
        }

        /// <summary>
        /// Same mapping as the non-generic overload; both catch lists must be kept identical by
        /// hand, or the two entry points report the same failure differently.
        /// </summary>
        public static async Task<TResponse> HandleRequestTaskAsync<TResponse>(Task<TResponse> task,
                                                                              string shortDescription = null)
        {
            try
            {
                // On success the result is returned unchanged, including null.
                return await task;
            }
            catch (UnauthorizedException unauthorizedException)
            {
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgAuthentificationErrorTitle,
                    Localized.msgAuthentificationErrorMessage, unauthorizedException);
            }
            catch (TimeoutException timeoutException)
            {
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgRequestTimedOut,
                    Localized.msgRequestTimedOut, timeoutException);
            }
            catch (Taldara.Components.Exceptions.NetworkException networkException)
            {
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgNetworkError,
                    networkException.InnerException?.Message ?? Localized.msgNetworkError, networkException);
            }
            catch (System.Net.WebException requestException)
            {
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgNetworkError,
                    requestException.Message, requestException);
            }
            catch (ServerFaultException serverException)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgServerError,
                    serverException.Fault?.Code?.ToString() + "-" + serverException.Fault?.Code?.Subcode + " : " +
                    serverException.Fault?.Reason, serverException);
            }
            catch (ResponseException fault)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : fault.ShortDescription,
                    string.IsNullOrEmpty(fault.Message) ? Localized.msgUnknownError : fault.Message, fault);
            }
            catch (Exception ex)
            {
                // throw dedicated domain exception
                throw new DomainException(
                    !string.IsNullOrWhiteSpace(shortDescription) ? shortDescription : Localized.msgUnknownError,
                    string.IsNullOrEmpty(ex.Message) ? Localized.msgUnknownError : ex.Message, ex);
            }
        }
    }
}
