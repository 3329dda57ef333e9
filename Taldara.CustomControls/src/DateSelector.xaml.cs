/*
 * Wraps a date picker behind a tappable label and an erase label, giving a nullable date that can
 * be cleared. The bindable properties are the shared state: each change callback routes through
 * its CLR setter, which stores the value and copies it onto _datePicker or _lblDate. Date flows in
 * from bindings through that setter and flows back out when the picker loses focus, where the
 * picked date is written to DateProperty. The constructor must run InitializeComponent first
 * because it wires gesture recognizers and events onto the named child views.
 */
using System;
using Xamarin.Forms;

namespace Taldara.CustomControls
{
    public partial class DateSelector : ContentView
    {
        public static readonly BindableProperty IsDateEntryEnabledProperty = BindableProperty.Create(
            nameof(IsDateEntryEnabled),
            typeof(bool),
            typeof(DateSelector),
            true,
            BindingMode.TwoWay,
            null,
            IsDateEntryEnabledPropertyChanged);

        /// <summary>
        /// Bindings set the value through SetValue and bypass the CLR setter, so this callback
        /// calls the setter to enable or disable _datePicker as well; the same pattern repeats for
        /// every property below.
        /// </summary>
        static void IsDateEntryEnabledPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((DateSelector)bindableObject).IsDateEntryEnabled = (bool)newValue;
        }
        
        public bool IsDateEntryEnabled
        {
            get => (bool)GetValue(IsDateEntryEnabledProperty);
            set
            {
                SetValue(IsDateEntryEnabledProperty, value);
                _datePicker.IsEnabled = value;
            }
        }

        public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create(
            nameof(MaximumDate),
            typeof(DateTime),
            typeof(DateSelector),
            DateTime.MaxValue.Date,
            BindingMode.TwoWay,
            null,
            OnMaximumDatePropertyChanged);

        static void OnMaximumDatePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var dateSelector = (DateSelector)bindableObject;
            dateSelector.MaximumDate = (DateTime)newValue;
        }
        
        public DateTime MaximumDate
        {
            get => (DateTime)GetValue(MaximumDateProperty);
            set
            {
                SetValue(MaximumDateProperty, value);
                _datePicker.MaximumDate = value;
            }
        }

        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create(
            nameof(MinimumDate),
            typeof(DateTime),
            typeof(DateSelector),
            DateTime.MinValue.Date,
            BindingMode.TwoWay,
            null,
            OnMinimumDatePropertyChanged);

        static void OnMinimumDatePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var dateSelector = (DateSelector)bindableObject;
            dateSelector.MinimumDate = (DateTime)newValue;
        }
        
        public DateTime MinimumDate
        {
            get => (DateTime)GetValue(MinimumDateProperty);
            set
            {
                SetValue(MinimumDateProperty, value);
                _datePicker.MinimumDate = value;
            }
        }

        /// <summary>
        /// The default DateTime.Now is evaluated once when the property is created, so it is one
        /// shared timestamp rather than each instance's creation time; a default raises no change
        /// callback, so _lblDate stays empty until Date is set or a date is picked.
        /// </summary>
        public static readonly BindableProperty DateProperty = BindableProperty.Create(
            nameof(Date),
            typeof(DateTime?),
            typeof(DateSelector),
            DateTime.Now,
            BindingMode.TwoWay,
            null,
            OnDatePropertyChanged);

        static void OnDatePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var dateSelector = (DateSelector)bindableObject;
            dateSelector.Date = (DateTime?)newValue;
        }
        
        /// <summary>
        /// Null means no date: the label is cleared and the picker falls back to the current time
        /// so it still opens on a valid date. A non-null value is shown using Format as it stands
        /// at that moment, e.g. Format "d" gives a short date string.
        /// </summary>
        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set
            {
                SetValue(DateProperty, value);
                if (value != null)
                {
                    _lblDate.Text = value.Value.ToString(Format);
                    _datePicker.Date = value.Value;
                }
                else
                {
                    _lblDate.Text = null;
                    _datePicker.Date = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Defaults to DatePicker's own default format, so the label and the picker start formatted
        /// alike.
        /// </summary>
        public static readonly BindableProperty FormatProperty = BindableProperty.Create(
            nameof(Format),
            typeof(string),
            typeof(DateSelector),
            DatePicker.FormatProperty.DefaultValue,
            BindingMode.TwoWay,
            null,
            OnFormatPropertyChanged);

        static void OnFormatPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            var dateSelector = (DateSelector)bindableObject;
            dateSelector.Format = (string)newValue;
        }
        
        public string Format
        {
            get => (string)GetValue(FormatProperty);
            set
            {
                SetValue(FormatProperty, value);
                _datePicker.Format = value;
            }
        }

        private readonly TapGestureRecognizer _tapRecognizerForDate = new TapGestureRecognizer();
        private readonly TapGestureRecognizer _tapRecognizerForErase = new TapGestureRecognizer();

        public DateSelector()
        {
            InitializeComponent();

            /*Esta asignación define el tamaño del texto del control de borrado según la plataforma*/
            switch (Device.RuntimePlatform)
            {
                // Platforms not listed keep the font size set in markup.
                case Device.iOS:
                    _lblErase.FontSize = Device.GetNamedSize(NamedSize.Medium, _lblErase);
                    break;
                case Device.Android:
                    _lblErase.FontSize = Device.GetNamedSize(NamedSize.Large, _lblErase);
                    break;
                case Device.UWP:
                    _lblErase.FontSize = Device.GetNamedSize(NamedSize.Large, _lblErase);
                    break;
            }

            _tapRecognizerForErase.Tapped += (c, d) =>
            {
                // Clearing is ignored while entry is disabled, so a disabled selector cannot lose
                // its date through the erase label.
                if (IsDateEntryEnabled)
                {
                    Date = null;
                }
            };
            _lblErase.GestureRecognizers.Add(_tapRecognizerForErase);
            _datePicker.Unfocused += _datePicker_Unfocused;
            // The label is the visible target; tapping it hands focus to _datePicker so the user
            // picks through the picker.
            _tapRecognizerForDate.Tapped += (c, d) => _datePicker.Focus();
            _lblDate.GestureRecognizers.Add(_tapRecognizerForDate);
            _datePicker.Date = DateTime.Now;
        }

        private void _datePicker_Unfocused(object sender, FocusEventArgs e)
        {
            // Writes the picked date back through DateProperty, which fires the change callback
            // only when the value differs; the explicit label update covers confirming a date
            // equal to the current Date, where no callback runs.
            SetValue(DateProperty, _datePicker.Date);
            _lblDate.Text = _datePicker.Date.ToString(Format);
        }
    }
}
