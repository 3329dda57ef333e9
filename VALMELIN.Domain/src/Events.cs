/*
 * Defines the messages and exceptions this domain layer hands to its consumers: the outcome of a
 * batch arrival notification submission, a credentials change with previous and new values, a
 * data-free marker for a sent notification, and three exception types for OAuth logon, logout and
 * access token failures. Values are set only through constructors. A barn log provider reads its
 * text from a resource embedded in the assembly.
 */
using System;

using VALMELIN.Domain.DataObjects;

#pragma warning disable S4035 // Seal class, implement 'System.Collections.Generic.IEqualityComparer<VALMELIN.Domain.SubmitCattleBatchArrivalNotificationResultMessage>'

namespace VALMELIN.Domain
{
    /// <summary>
    /// Both descriptions are stored as given, whatever the value of IsSuccess.
    /// </summary>
    public class SubmitCattleBatchArrivalNotificationResultMessage
    {
        public SubmitCattleBatchArrivalNotificationResultMessage(bool isSuccess,
                                                                 string successDescription, string errorDescription)
        {
            IsSuccess = isSuccess;
            SuccessDescription = successDescription;
            ErrorDescription = errorDescription;
        }

        public bool IsSuccess { get; }
        public string SuccessDescription { get; }
        public string ErrorDescription { get; }
    }

    public class VALMELINCredentialsChanged
    {
        /// <summary>
        /// Every parameter defaults to null, so a message can be built with only the values that
        /// apply.
        /// </summary>
        public VALMELINCredentialsChanged(
            string previousAgateNumber = null,
            string newAgateNumber = null,
            string previousAgatePassword = null,
            string newAgatePassword = null,
            int? previousVALMELINNumber = null,
            int? newVALMELINNumber = null)
        {
            PreviousAgateNumber = previousAgateNumber;
            NewAgateNumber = newAgateNumber;
            PreviousAgatePassword = previousAgatePassword;
            NewAgatePassword = newAgatePassword;
            PreviousVALMELINNumber = previousVALMELINNumber;
            NewVALMELINNumber = newVALMELINNumber;
        }

        /// <summary>
        /// Private setters mean only the constructor assigns these values.
        /// </summary>
        public string PreviousAgateNumber { get; private set; }
        public string NewAgateNumber { get; private set; }
        public string PreviousAgatePassword { get; private set; }
        public string NewAgatePassword { get; private set; }
        public int? PreviousVALMELINNumber { get; private set; }
        public int? NewVALMELINNumber { get; private set; }
    }

    /// <summary>
    /// Carries no data; the type alone is the message.
    /// </summary>
    public class VALMELINNotificationSent
    {
    }

    #region prepared events for consumers that have to take care of exceptions

    public class OAuthLogonDomainException : Exception
    {
        public OAuthLogonDomainException(string msg) : base(msg)
        {
        }
    }

    public class OAuthLogoutDomainException : Exception
    {
        public OAuthLogoutDomainException(string msg) : base(msg)
        {
        }
    }

    public class OAuthAccessTokenDomainException : Exception
    {
        public OAuthAccessTokenDomainException(string msg) : base(msg)
        {
        }
    }

    #endregion

    /// <summary>
    /// Barn log text is read from the embedded resource VALMELIN.Domain.FillerText.txt.
    /// </summary>
    public class VALMELINBarnLog : IManufacturerBarnLog, Taldara.Components.Utilities.IBarnLog
    {
        /// <summary>
        /// The resource is looked up in the assembly of the runtime type, so a subclass defined in
        /// another assembly searches that assembly instead. If the name is not found the stream is
        /// null and the StreamReader constructor throws ArgumentNullException. The resource is read
        /// again on every call.
        /// </summary>
        public virtual string GetLog()
        {
            var text = System.Reflection.IntrospectionExtensions.GetTypeInfo(GetType()).Assembly
                .GetManifestResourceStream("VALMELIN.Domain.FillerText.txt");
            var result = "";
            // Disposing the reader also closes the resource stream.
            using (var streamreader = new System.IO.StreamReader(text))
                result = streamreader.ReadToEnd();

            return result;
        }
    }
}
