/*
 * Insemination registry data plus the cow's name and history state as text, and lists of bull
 * types, sexing methods and genders to choose from.
 */
using IxnoVan.Domain.Enums;
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public interface IInitialZoInseminationRegistry : IZoInseminationRegistry
    {
        string CattleName { get; set; }

        string CattleHistoryState { get; set; }

        IEnumerable<BullType> BullTypes { get; set; }

        IEnumerable<SexingMethod> SexingMethods { get; set; }

        IEnumerable<Gender> Genders { get; set; }
    }
}
