/*
 * Sorts a list with a caller-supplied comparison and returns it as an observable collection, or
 * null when the list or comparison is null.
 */
namespace Taldara.Components.XamarinForms.Extensions
{
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  
    public static class ListExtension
    {
      public static ObservableCollection<T> GetSortedCollection<T>(this List<T> dataList, System.Comparison<T> comparer)
      {
        if(dataList == null)
        {
          return null;
        }

        if(comparer == null)
        {
          return null;
        }

        // This reorders the caller's own list in place, and equal elements may change order, since
        // List.Sort is not stable.
        dataList.Sort(comparer);
        return new ObservableCollection<T>(dataList);

      }

    }


}
