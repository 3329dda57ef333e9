/*
 * Holds a notification's date text and body for display. Each constructor chains to the one
 * before: the empty one sets both to empty strings, the DateTime one formats the date with the
 * current culture's short date pattern, and the formatter one replaces that text with the
 * formatter's short date, using an empty string if the formatter returns null.
 */
using System;
using Taldara.Components.XamarinForms.ViewModel;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class LocalNotifModel : ViewModelBase, ILocalNotifModel
    {
        private readonly string _notifyDate;
        private readonly string _body;

        public LocalNotifModel()
        {
            _notifyDate = string.Empty;
            _body = string.Empty;
        }

        public LocalNotifModel(DateTime notifyDate, string body) : this()
        {
            _notifyDate = notifyDate.ToString("d");
            _body = body;
        }

        public LocalNotifModel(IDetailFormatter detailFormatter, DateTime notifyDate, string body) : this(notifyDate, body)
        {
            // This check runs after the chained constructor has already formatted the date, so a
            // null formatter still throws before the object is usable.
            if (detailFormatter == null)
                throw new ArgumentNullException(nameof(detailFormatter));

            _notifyDate = detailFormatter.GetShortDateString(notifyDate) ?? string.Empty;
            _body = body;
        }

        public virtual string NotifyDate
        {
            get { return _notifyDate; }
        }

        public virtual string Body
        {
            get { return _body; }
        }
    }
}
