/*
 * Event argument types for page scrolling, page selection and tab reselection, each derived from
 * EventArgs and holding only settable properties, so whoever raises the event fills them in first.
 */
using System;

namespace IxnoVan.Droid {
    /// <summary>
    /// State is a bare int with no constants or range checks here, so its meaning is set by the
    /// code raising the event.
    /// </summary>
    public class PageScrollStateChangedEventArgs : EventArgs {
        public int State {
            get;
            set;
        }
    }

    public class PageScrolledEventArgs : EventArgs {
        public int Position {
            get;
            set;
        }

        public float PositionOffset {
            get;
            set;
        }

        public int PositionOffsetPixels {
            get;
            set;
        }
    }

    public class PageSelectedEventArgs : EventArgs {
        public int Position {
            get;
            set;
        }
    }

    public class TabReselectedEventArgs : EventArgs {
        public int Position {
            get;
            set;
        }
    }
}
