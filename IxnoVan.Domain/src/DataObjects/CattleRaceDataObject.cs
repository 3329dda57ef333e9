/*
 * Stored row pairing a cattle race with the date it was used.
 */
using System;

using Taldara.Components.Database;

using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    public class CattleRaceDataObject : DataObjectBase
    {
        public DateTime DateUsed { get; set; }
        public CattleRace CattleRace { get; set; }
    }
}
