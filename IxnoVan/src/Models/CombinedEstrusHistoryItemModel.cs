/*
 * Holds one row of a combined estrus history as bindable properties, each stored through the base
 * class Set. Rows are filled by BusinessToModelMapper. After that, SetCommandIcon picks which
 * action icon the row shows. The choice uses the row's data source, notification type and date
 * against the animal's last calving date, so it must run after DataSource, NotificationTypeValue
 * and Date are set.
 */
using System;
using System.Linq;
using IxnoVan.Localizations;
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class CombinedEstrusHistoryItemModel : ViewModelAbs, ICombinedEstrusHistoryItemModel
    {
        #region Fields

        private string _event;
        private DateTime _date;
        private string _bullName;
        private string _estrusCategoryText;
        private int _estrusCategoryValue;
        private string _pregnancyCheckText;
        private int _pregnancyCheckValue;
        /// <summary>
        /// Starts as the localized label text rather than null, so the label is ready before any
        /// mapping runs.
        /// </summary>
        private string _daysSincePreviousEstrusText = Localized.lblDaysSincePreviousEstrus;
        private int _daysSincePreviousEstrus;
        private string _commandIcon;
        private string _bullEartagNumber;
        private string _sexing;
        private string _inseminationDate;
        private int? _lactationNumber;
        private int? _inseminationNumber;
        private string _inseminationHusbandryName;
        private string _dataSource;
        private int _notificationTypeValue;
        private long _notificationId;

        #endregion

        #region Properties


        public virtual string Event
        {
            get => _event;
            set => Set(ref _event, value);
        }

        public virtual DateTime Date
        {
            get => _date;
            set => Set(ref _date, value);
        }

        public virtual string BullName
        {
            get => _bullName;
            set => Set(ref _bullName, value);
        }

        public virtual string EstrusCategoryText
        {
            get => _estrusCategoryText;
            set => Set(ref _estrusCategoryText, value);
        }

        public virtual int EstrusCategoryValue
        {
            get => _estrusCategoryValue;
            set => Set(ref _estrusCategoryValue, value);
        }

        public virtual string PregnancyCheckText
        {
            get => _pregnancyCheckText;
            set => Set(ref _pregnancyCheckText, value);
        }

        public virtual int PregnancyCheckValue
        {
            get => _pregnancyCheckValue;
            set => Set(ref _pregnancyCheckValue, value);
        }

        public virtual string DaysSincePreviousEstrusText
        {
            get => _daysSincePreviousEstrusText;
            set => Set(ref _daysSincePreviousEstrusText, value);
        }

        public virtual int DaysSincePreviousEstrus
        {
            get => _daysSincePreviousEstrus;
            set => Set(ref _daysSincePreviousEstrus, value);
        }

        public virtual string CommandIcon
        {
            get => _commandIcon;
            set => Set(ref _commandIcon, value);
        }

        public virtual string BullEartagNumber
        {
            get => _bullEartagNumber;
            set => Set(ref _bullEartagNumber, value);
        }

        public virtual string Sexing
        {
            get => _sexing;
            set => Set(ref _sexing, value);
        }

        public virtual string InseminationDate
        {
            get => _inseminationDate;
            set => Set(ref _inseminationDate, value);
        }

        public virtual int? LactationNumber
        {
            get => _lactationNumber;
            set => Set(ref _lactationNumber, value);
        }

        public virtual int? InseminationNumber
        {
            get => _inseminationNumber;
            set => Set(ref _inseminationNumber, value);
        }

        public virtual string InseminationHusbandryName
        {
            get => _inseminationHusbandryName;
            set => Set(ref _inseminationHusbandryName, value);
        }

        public virtual string DataSource
        {
            get => _dataSource;
            set => Set(ref _dataSource, value);
        }

        public virtual int NotificationTypeValue
        {
            get => _notificationTypeValue;
            set => Set(ref _notificationTypeValue, value);
        }

        public long NotificationId
        {
            get => _notificationId;
            set => Set(ref _notificationId, value);
        }

        #endregion

        /// <summary>
        /// Recomputes CommandIcon from scratch on every call, so calling it again with another
        /// calving date replaces the earlier icon.
        /// </summary>
        public virtual void SetCommandIcon(DateTime? lastCalvingDate)
        {
            // Clearing first means any data source other than the two handled below ends with an
            // empty icon.
            CommandIcon = string.Empty;

            // ToUpper makes the source match case-insensitive, so "scc" and "Scc" both take the
            // first case.
            switch (_dataSource.ToUpper())
            {
                // Enumerable.Range(1, 4) covers notification types 1 through 4 inclusive. The
                // dates are compared without time. With no calving date any such event qualifies.
                // With calving and event on the same day, the strict less-than fails and no icon
                // is set.
                case "SCC" when Enumerable.Range(1, 4).Contains(_notificationTypeValue) && (!lastCalvingDate.HasValue || lastCalvingDate.Value.Date < _date.Date):
                    CommandIcon = "\uF014";
                    break;
                // ZO rows get this icon for every notification type except 3. Type 3 is cleared
                // again just below.
                case "ZO":
                    CommandIcon = "\uF044";
                    if (_notificationTypeValue == 3)
                    {
                        CommandIcon = string.Empty;
                    }

                    break;
            }
        }
    }
}
