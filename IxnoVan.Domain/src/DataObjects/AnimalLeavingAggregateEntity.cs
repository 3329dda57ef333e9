/*
 * Groups animals that leave on one shared date for one shared reason and turns them into the
 * CattleLeavingDataArray that the animal tracing service takes, with one entry per animal. Each
 * entry gets its own ear tag and main breeding leaving reason, while the date and reason come from
 * the aggregate. An obsolete subclass of the service's leaving data adds main and secondary
 * breeding leaving reasons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.DataObjects
{
    public class AnimalLeavingAggregateEntity
    {
        public virtual DateTime Date { get; set; }
        public virtual VALMELIN.Domain.Enums.LeavingReasonType LeavingReason { get; set; }
        public virtual IEnumerable<AnimalLeavingItemEntity> AnimalLeavingItemEntities { get; set; } = new List<AnimalLeavingItemEntity>();


        /// <summary>
        /// Builds a new array on each call; with no items the array is returned empty.
        /// </summary>
        public virtual CattleLeavingDataArray ToCattleLeavingDataArray()
        {
            var cattleLeavingDataArray = new CattleLeavingDataArray();

            if(this.AnimalLeavingItemEntities.Any())
            {
                cattleLeavingDataArray.AddRange(
                                    this.AnimalLeavingItemEntities.Select(
                                            animalLeavingItemEntity => new CattleLeavingData() 
                                                                            {
                                                                                EarTagNumber = animalLeavingItemEntity.EarTagNumber,
                                                                                EventDate = this.Date,
                                                                                LeavingReason = (int)this.LeavingReason,
                                                                                MainLeavingReasonBreeding = animalLeavingItemEntity.MainLeavingReasonBreeding
                                                                            }
                                            )
                );
            }

            return cattleLeavingDataArray;
        }
    }

    [Obsolete]
    public class AnimalLeavingData : VALMELIN.Domain.DataObjects.AnimalLeavingData  
    {
        public virtual int? MainLeavingReasonBreeding { get; set; }
        public virtual int? SecondLeavingReasonBreeding { get; set; }
    }

	
	/// <summary>
	/// Per-animal part of the aggregate. A null MainLeavingReasonBreeding is passed through to the
	/// service entry as it is.
	/// </summary>
	public class AnimalLeavingItemEntity
	{
	    public virtual string EarTagNumber { get; set; }
		public virtual int? MainLeavingReasonBreeding { get; set; }
    }

}
