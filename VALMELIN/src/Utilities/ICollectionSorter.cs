/*
 * Three comparisons with the Comparison<T> shape, so each can be passed to a sort, ordering items
 * by main number, name or birth date.
 */
namespace VALMELIN.Utilities
{
    using VALMELIN.Domain.DataObjects;

    public interface ICollectionSorter
    {
        int MainNumberComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByMainNumber;

        int NameComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByName;

        int BirthDateComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByBirthDate;
    }
}
