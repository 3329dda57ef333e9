/*
 * Immutable bundle of an animal's ear tag number, a numeric history state and its stay records,
 * all set once by the constructor. The stay sequence is stored as given, so a lazy sequence is
 * enumerated again by each reader.
 */
using System.Collections.Generic;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
    public class AnimalDetailHistoryEntity
    {
        public AnimalDetailHistoryEntity(string earTagNumber, 
                                         int historyState,
                                         IEnumerable<AnimalStayData> animalStayData)
        {
            this.EarTagNumber = earTagNumber;
            this.HistoryState = historyState;
            this.AnimalStayData = animalStayData;
        }

        public virtual string EarTagNumber { get; }
        public virtual int HistoryState { get;  }
        public virtual IEnumerable<AnimalStayData> AnimalStayData { get; }
    }
}
