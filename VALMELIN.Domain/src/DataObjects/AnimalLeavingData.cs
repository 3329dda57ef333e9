/*
 * One leaving event applied to a set of ear tag numbers, all sharing the same date and leaving
 * reason.
 */
using VALMELIN.Domain.Enums;
using System;
using System.Collections.Generic;

namespace VALMELIN.Domain.DataObjects
{
	public class AnimalLeavingData : IAnimalLeavingData
	{
		public virtual IEnumerable<string> EarTagNumbers { get; set; }

		public virtual DateTime Date { get; set; }

		public virtual LeavingReasonType LeavingReason { get; set; }
	}
}
