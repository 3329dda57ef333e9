using System;
using System.Collections.Generic;
using VALMELIN.Domain.Enums;

namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Interface of animal leaving data
    /// </summary>
    public interface IAnimalLeavingData
    {
        /// <summary>
        /// Gets or sets the ear tag number.
        /// </summary>
        /// <value>
        /// The ear tag number.
        /// </value>
        IEnumerable<string> EarTagNumbers { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the leaving reason.
        /// </summary>
        /// <value>
        /// The leaving reason.
        /// </value>
        LeavingReasonType LeavingReason { get; set; }
    }
}
