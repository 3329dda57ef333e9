namespace IxnoVan.Utilities
{
    using System;

    using IxnoVan.User_Settings;

    /// <summary>
    /// Generates unique ids for Local notification system.
    /// </summary>
    /// <remarks>
    /// Based on the last value of the id stored in the application registry entries.
    /// </remarks>
    public class LocalNotifIdGenerator : ILocalNotifIdGenerator
    {
        private readonly ILocalNotifLastId _localNotifLastId;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalNotifIdGenerator"/> class.
        /// </summary>
        /// <param name="localNotifLastId">Last value of the id stored in the application registry entries.</param>
        /// <exception cref="ArgumentNullException">Argument <paramref name="localNotifLastId"/> is null.</exception>
        public LocalNotifIdGenerator(ILocalNotifLastId localNotifLastId)
        {
            this._localNotifLastId = localNotifLastId ?? throw new ArgumentNullException(nameof(localNotifLastId));
        }

        /// <summary>
        /// Generates unique id for the Local notification system.
        /// </summary>
        /// <returns>New unique id.</returns>
        public int GenerateUniqueId()
        {
            // Past int.MaxValue the increment wraps to a negative number unless the build is
            // checked.
            var newValue = this._localNotifLastId.LastId + 1;
            this._localNotifLastId.LastId = newValue;

            return newValue;
        }
    }
}
