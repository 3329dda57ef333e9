/*
 * Awaits a web-service task and turns whatever it throws into a domain-level exception, optionally
 * logging how long the await took. The three overloads share one shape. When a logging service is
 * passed, the start time is taken before awaiting and CustomInfo is called only after the task
 * succeeds, so failed calls are never logged. Timeout, network and web errors become a
 * DomainException with a localized message, version errors become an InvalidVersionBuildException,
 * and anything else becomes a DomainException that keeps the original message or falls back to a
 * localized one. The first two overloads put the caller's operation description first in the new
 * exception, while the third uses the caught exception's message there.
 */
using Taldara.Components.Exceptions;
using IxnoVan.Common.Enums;
using IxnoVan.Common.Interfaces;
using IxnoVan.Webservice.Exceptions;
using System;
using System.Net;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using WebServiceAppVersionException = IxnoVan.Webservice.Exceptions.WebServiceAppVersionException;

namespace IxnoVan.Domain
{
    internal static class IxnoVanWSExceptionHandler
    {
        /// <summary>
        /// The task is created by the caller before this runs, so any logged duration covers only
        /// the time from this method's start until the task completes.
        /// </summary>
        public static async Task HandleRequestTaskAsync(
            string operationShortDescription, Task task, ILoggingService loggingService = null, string loggingDomain = null, string loggingDescription = null)
        {
            try
            {
                if (loggingService != null)
                {
                    DateTime startDt = DateTime.Now;
                    // Awaiting before CustomInfo means the log entry is written only for a
                    // completed task; an exception skips straight to the catch blocks.
                    await task;
                    // Missing domain or description values are logged as empty strings rather than
                    // null.
                    loggingService.CustomInfo(startDt, DateTime.Now, loggingDomain ?? string.Empty,
                        loggingDescription ?? string.Empty);

                    return;
                }

                await task;
            }
            catch (TimeoutException timeoutException)
            {
                throw new Taldara.Components.Exceptions.DomainException(
                    operationShortDescription, VALMELIN.Localizations.Localized.msgRequestTimedOut, timeoutException);
            }
            catch (Taldara.Components.Exceptions.NetworkException ex)
            {
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, VALMELIN.Localizations.Localized.msgNetworkError, ex);
            }
            catch (WebException wexc)
            {
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, VALMELIN.Localizations.Localized.msgNetworkError, wexc);
            }
            catch (WebServiceAppVersionException wsAppExc)
            {
                throw new InvalidVersionBuildException(operationShortDescription, wsAppExc.Message, wsAppExc);
            }
            catch (Exception ex)
            {
                // An exception with a null or empty message is reported with the localized
                // unknown-error text; otherwise its own message is kept, and the original
                // exception stays as the inner exception.
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, string.IsNullOrEmpty(ex.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : ex.Message, ex);
            }
        }

        /// <summary>
        /// Same mapping as the non-generic overload, but it also passes the awaited response back
        /// to the caller.
        /// </summary>
        public static async Task<TResponse> HandleRequestTaskAsync<TResponse>(
            string operationShortDescription, Task<TResponse> task, ILoggingService loggingService = null, string loggingDomain = null, string loggingDescription = null)
        {
            try
            {
                if (loggingService != null)
                {
                    DateTime startDt = DateTime.Now;
                    TResponse response = await task;
                    loggingService.CustomInfo(startDt, DateTime.Now, loggingDomain ?? string.Empty,
                        loggingDescription ?? string.Empty);

                    return response;
                }

                return await task;
            }
            catch (TimeoutException timeoutException)
            {
                throw new Taldara.Components.Exceptions.DomainException(
                    operationShortDescription, VALMELIN.Localizations.Localized.msgRequestTimedOut, timeoutException);
            }
            catch (Taldara.Components.Exceptions.NetworkException ex)
            {
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, VALMELIN.Localizations.Localized.msgNetworkError, ex);
            }
            catch (WebException wexc)
            {
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, VALMELIN.Localizations.Localized.msgNetworkError, wexc);
            }
            catch (WebServiceAppVersionException wsAppExc)
            {
                throw new InvalidVersionBuildException(operationShortDescription, wsAppExc.Message, wsAppExc);
            }
            catch (Exception ex)
            {
                throw new Taldara.Components.Exceptions.DomainException(operationShortDescription, string.IsNullOrEmpty(ex.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : ex.Message, ex);
            }
        }

        /// <summary>
        /// Overload without an operation description. It adds an UnauthorizedException case mapped
        /// to the localized authentication message, and each mapped exception uses the caught
        /// exception's own message as its first argument.
        /// </summary>
        public static async Task<TResponse> HandleRequestTaskAsync<TResponse>(
            Task<TResponse> task, ILoggingService loggingService = null, string loggingDomain = null, string loggingDescription = null)
        {
            try
            {
                if (loggingService != null)
                {
                    DateTime startDt = DateTime.Now;
                    TResponse response = await task;
                    loggingService.CustomInfo(startDt, DateTime.Now, loggingDomain ?? string.Empty,
                        loggingDescription ?? string.Empty);

                    return response;
                }

                return await task;
            }
            catch (TimeoutException timeoutException)
            {
                throw new Taldara.Components.Exceptions.DomainException(
                    timeoutException.Message, VALMELIN.Localizations.Localized.msgRequestTimedOut, timeoutException);
            }
            catch (Taldara.Components.Exceptions.NetworkException ex)
            {
                throw new Taldara.Components.Exceptions.DomainException(ex.Message, VALMELIN.Localizations.Localized.msgNetworkError, ex);
            }
            catch (WebException wexc)
            {
                throw new Taldara.Components.Exceptions.DomainException(wexc.Message, VALMELIN.Localizations.Localized.msgNetworkError, wexc);
            }
            catch (UnauthorizedException unauthorizedException)
            {
                throw new Taldara.Components.Exceptions.DomainException(unauthorizedException.Message,
                    VALMELIN.Localizations.Localized.msgAuthentificationErrorMessage,
                    unauthorizedException);
            }
            catch (WebServiceAppVersionException wsAppExc)
            {
                // Uses the two-argument constructor because there is no operation description to
                // pass.
                throw new InvalidVersionBuildException(wsAppExc.Message, wsAppExc);
            }
            catch (Exception ex)
            {
                // For the first argument, the inner exception's message is preferred when one
                // exists. For example, a wrapper with message "A" around an inner exception with
                // message "B" produces first argument "B" and second argument "A".
                string exMessage = ex.Message;
                if (ex.InnerException != null)
                {
                    exMessage = ex.InnerException.Message;
                }

                // The empty-message fallback checks the outer exception's message, not the one
                // chosen for the first argument.
                throw new Taldara.Components.Exceptions.DomainException(exMessage, string.IsNullOrEmpty(ex.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : ex.Message, ex);
            }
        }
    }
}
