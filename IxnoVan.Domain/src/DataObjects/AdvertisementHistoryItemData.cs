/*
 * One entry in the advertisement history: a date and a free-text note.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class AdvertisementHistoryItemData
    {
        public DateTime Date { get; set; }

        public string Note { get; set; }
    }
}
