/*
 * Cattle record that extends the shared AnimalData with husbandry, disease state, type of use,
 * calving, transponder and breed fields.
 */
using System;

using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
	public class CattleData : AnimalData
	{
		public virtual int PendulumHusbandry { get; set; }
		public virtual string BvdState { get; set; }
		public virtual string BtState { get; set; }
		public virtual int CattleTypeOfUse { get; set; }
		public virtual DateTime TypeOfUseDate { get; set; }
		public virtual DateTime FirstCalvingDate { get; set; }
		public virtual DateTime LastCalvingDate { get; set; }
		public virtual int? TransponderCode { get; set; }
		public virtual string BreedCode { get; set; }

        /// <summary>
        /// Copies the base fields listed here, including ID, into a new AnimalData, so cattle-only
        /// properties such as BvdState or BreedCode are dropped from the copy.
        /// </summary>
        public AnimalData CloneBase()
        {
            return new AnimalData
            {
                EarTagNumber = this.EarTagNumber,
                Name = this.Name,
                BirthDate = this.BirthDate,
                ArrivalDate = this.ArrivalDate,
                LeavingDate = this.LeavingDate,
                Gender = this.Gender,
                CattleHistoryState = this.CattleHistoryState,
                Race = this.Race,
                RaceColor = this.RaceColor,
                BreedingStatus = this.BreedingStatus,
                ID = this.ID,
            };
        }
    }
}
