/*
 * Contract for a page indicator tied to a ViewPager: it receives page-change events, can start at
 * a given position, exposes the current item and accepts a further listener.
 */
using Android.Runtime;
using AndroidX.ViewPager.Widget;

namespace IxnoVan.Droid
{
    public interface IPageIndicator : ViewPager.IOnPageChangeListener
    {
        void SetViewPager(ViewPager view);
        void SetViewPager(ViewPager view, int initialPosition);
        int CurrentItem { get; set; }
        void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener);
        void NotifyDataSetChanged();
    }
}
