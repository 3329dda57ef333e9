using Taldara.Components.ComponentMessaging;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface of arrival notification manager
    /// </summary>
    public interface IArrivalNotificationManager
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the message hub.
        /// </summary>
        /// <value>
        /// The message hub.
        /// </value>
        IMessageHub MessageHub { get; }

        /// <summary>
        /// Gets or sets the tracing.
        /// </summary>
        /// <value>
        /// The tracing.
        /// </value>
        IAnimalTracing Tracing { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Sends the arrival notification asynchronous.
        /// </summary>
        /// <param name="animalArrivalData">The animal arrival data.</param>
        Task SendArrivalNotificationAsync(AnimalArrivalData animalArrivalData);
        #endregion Public Methods
    }
}
