/*
 * A Xamarin.Forms layout gets an ear-tag number in one of two ways: a tap on the scan image asks
 * an ITVDBarcode reader for a country code and identifier, and typed identifiers get dots inserted
 * as the user types. Each input is a bindable property whose change callback goes through the CLR
 * setter, so binding updates and code assignments act alike. The CountryCode and Identifier
 * setters call Validate, which checks the joined code with VALMELINBarcodeScannerUtil, sets
 * IsValid and ShowValidity, and rebuilds EarTagNumber. Scans and keystrokes both end in Validate,
 * so IsValid ends up holding the util's verdict on the current values.
 */
using VALMELIN.Barcode;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VALMELIN;

namespace IxnoVan.CustomControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EarTagScanner : StackLayout
    {
        /// <summary>
        /// Starting value of CountryCode until a binding or a valid scan replaces it.
        /// </summary>
        private const string DefaultCountrycode = "CH";
        /// <summary>
        /// Starting value of WarningLabelText.
        /// </summary>
        private const string DefaultWarningText = "Invalid";

        public EarTagScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to null; the tap handler calls the reader with no null check, so it must be set
        /// before the scan image is tapped.
        /// </summary>
        public readonly static BindableProperty ReaderProperty =
            BindableProperty.Create(nameof(Reader),
                                    typeof(ITVDBarcode),
                                    typeof(EarTagScanner),
                                    null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: ReaderPropertyChanged);

        /// <summary>
        /// Each change callback in this class writes the new value back through the CLR setter;
        /// SetValue with an unchanged value raises no second change, so this does not loop, and for
        /// CountryCode and Identifier it makes binding updates run Validate too.
        /// </summary>
        private static void ReaderPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).Reader = (ITVDBarcode)newValue;
        }
        public ITVDBarcode Reader
        {
            get => GetValue(ReaderProperty) as ITVDBarcode;
            set => SetValue(ReaderProperty, value);
        }

        public readonly static BindableProperty CountryCodeProperty =
            BindableProperty.Create(nameof(CountryCode),
                                    typeof(string),
                                    typeof(EarTagScanner),
                                    DefaultCountrycode,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: CountryCodePropertyChanged);

        private static void CountryCodePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).CountryCode = (string)newValue;
        }
        /// <summary>
        /// Every change of code revalidates against the current Identifier, so IsValid,
        /// ShowValidity and EarTagNumber follow it.
        /// </summary>
        public string CountryCode
        {
            get => (string)GetValue(CountryCodeProperty);
            set
            {
                SetValue(CountryCodeProperty, value);
                Validate();
            }
        }

        /// <summary>
        /// Registered under the name Identifier, which is the name bindings use, although the field
        /// is called IdProperty.
        /// </summary>
        public readonly static BindableProperty IdProperty =
            BindableProperty.Create(nameof(Identifier),
                                    typeof(string),
                                    typeof(EarTagScanner),
                                    string.Empty,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: IdentifierPropertyChanged);

        private static void IdentifierPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).Identifier = (string)newValue;
        }
        public string Identifier
        {
            get => (string)GetValue(IdProperty);
            set
            {
                // Every assignment, including those from OnTextChanged and the scan handler,
                // recomputes validity and EarTagNumber.
                SetValue(IdProperty, value);
                Validate();
            }
        }

        public readonly static BindableProperty EarTagNumberProperty =
            BindableProperty.Create(nameof(EarTagNumber),
                                    typeof(string),
                                    typeof(EarTagScanner),
                                    string.Empty,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: EarTagNumberPropertyChanged);

        private static void EarTagNumberPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).EarTagNumber = (string)newValue;
        }
        /// <summary>
        /// Derived from CountryCode and Identifier; setting it directly does not validate, and the
        /// next Validate overwrites it.
        /// </summary>
        public string EarTagNumber
        {
            get => (string)GetValue(EarTagNumberProperty);
            set
            {
                SetValue(EarTagNumberProperty, value);
            }
        }

        public readonly static BindableProperty ShowValidityProperty =
            BindableProperty.Create(nameof(ShowValidity),
                                    typeof(bool),
                                    typeof(EarTagScanner),
                                    false,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: ShowValidityPropertyChanged);

        private static void ShowValidityPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).ShowValidity = (bool)newValue;
        }

        /// <summary>
        /// Set by Validate; true only for a complete but invalid entry, so no warning shows while
        /// the user is still typing.
        /// </summary>
        public bool ShowValidity
        {
            get => (bool)GetValue(ShowValidityProperty);
            set
            {
                SetValue(ShowValidityProperty, value);
            }
        }

        public readonly static BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid),
                                    typeof(bool),
                                    typeof(EarTagScanner),
                                    false,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: IsValidPropertyChanged);

        private static void IsValidPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).IsValid = (bool)newValue;
        }

        /// <summary>
        /// After a scan this first holds the reader's own verdict, then Validate overwrites it with
        /// the util result.
        /// </summary>
        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set
            {
                SetValue(IsValidProperty, value);
            }
        }

        public readonly static BindableProperty IsEntryEnabledProperty =
            BindableProperty.Create(nameof(IsEntryEnabled),
                                    typeof(bool),
                                    typeof(EarTagScanner),
                                    true,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: IsEntryEnabledPropertyChanged);

        private static void IsEntryEnabledPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).IsEntryEnabled = (bool)newValue;
        }

        public bool IsEntryEnabled
        {
            get => (bool)GetValue(IsEntryEnabledProperty);
            set
            {
                SetValue(IsEntryEnabledProperty, value);
            }
        }

        public readonly static BindableProperty WarningLabelStyleProperty =
            BindableProperty.Create(nameof(WarningLabelStyle),
                                    typeof(Style),
                                    typeof(EarTagScanner),
                                    DefaultWarningLabelStyle,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: WarningLabelStylePropertyChanged);

        /// <summary>
        /// Builds a new Style on each read, but it is read once, when WarningLabelStyleProperty is
        /// created, so every control shares that instance as its default; it sets the label text
        /// colour and a font size of 10.
        /// </summary>
        private static Style DefaultWarningLabelStyle =>
            new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.FromHex("#e33127")
                    },
                    new Setter
                    {
                        Property = Label.FontSizeProperty,
                        Value = 10
                    }
                }
            };

        private static void WarningLabelStylePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).WarningLabelStyle = (Style)newValue;
        }

        public Style WarningLabelStyle
        {
            get => (Style)GetValue(WarningLabelStyleProperty);
            set
            {
                SetValue(WarningLabelStyleProperty, value);
            }
        }

        public readonly static BindableProperty WarningLabelTextProperty =
            BindableProperty.Create(nameof(WarningLabelText),
                                    typeof(string),
                                    typeof(EarTagScanner),
                                    DefaultWarningText,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: WarningLabelTextPropertyChanged);

        private static void WarningLabelTextPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).WarningLabelText = (string)newValue;
        }

        public string WarningLabelText
        {
            get => (string)GetValue(WarningLabelTextProperty);
            set
            {
                SetValue(WarningLabelTextProperty, value);
            }
        }

        public readonly static BindableProperty BarcodeIconProperty =
            BindableProperty.Create(nameof(BarcodeIcon),
                                    typeof(ImageSource),
                                    typeof(EarTagScanner),
                                    null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: BarcodeIconPropertyChanged);

        private static void BarcodeIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).BarcodeIcon = (ImageSource)newValue;
        }

        public ImageSource BarcodeIcon
        {
            get => (ImageSource)GetValue(BarcodeIconProperty);
            set
            {
                SetValue(BarcodeIconProperty, value);
            }
        }

        public readonly static BindableProperty BarcodeDisabledIconProperty =
            BindableProperty.Create(nameof(BarcodeDisabledIcon),
                                    typeof(ImageSource),
                                    typeof(EarTagScanner),
                                    null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: BarcodeDisabledIconPropertyChanged);

        private static void BarcodeDisabledIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            ((EarTagScanner)bindableObject).BarcodeDisabledIcon = (ImageSource)newValue;
        }

        public ImageSource BarcodeDisabledIcon
        {
            get => (ImageSource)GetValue(BarcodeDisabledIconProperty);
            set
            {
                SetValue(BarcodeDisabledIconProperty, value);
            }
        }

        /// <summary>
        /// Reads a tag from the configured reader. If the scan is invalid, the current code and
        /// identifier are left untouched and revalidated.
        /// </summary>
        private async void ImgScan_OnTapped(object sender, System.EventArgs e)
        {
            // The reader's properties are read only after this completes.
            await Reader.ReadBarcode();
            IsValid = Reader.IsValidBarcode;

            if (IsValid)
            {
                // CountryCode is set before Identifier and each setter runs Validate, so the first
                // pass checks the new code with the old identifier and only the second gives the
                // final IsValid.
                CountryCode = Reader.CountryCode;
                Identifier = Reader.Identifier;
                SetEarTagNumber();
            }
            else
            {
                // Replaces the reader's false with the util check of the values already present,
                // so a failed scan leaves an earlier valid entry marked valid.
                Validate();
            }
        }

        private void SetEarTagNumber()
        {
            // For example "CH" and "123.4567.8901.2" give "CH 123.4567.8901.2"; a null part
            // interpolates as empty.
            EarTagNumber = $"{CountryCode} {Identifier}";
        }

        private void Validate()
        {
            // Joins code and identifier into the form the util checks; the country code is passed
            // again to the validity test.
            var fullbarcode = VALMELINBarcodeScannerUtil.GetCompleteIdentifier(CountryCode, Identifier);
            IsValid = VALMELINBarcodeScannerUtil.IsValidEarTagBarcode(fullbarcode, CountryCode);
            // 15 is the length of a fully typed identifier with its dots, such as
            // "123.4567.8901.2" with dots at indexes 3, 8 and 13.
            ShowValidity = IsValid == false && CountryCode.Length == 2 && Identifier.Length == 15;
            SetEarTagNumber();
        }

        /// <summary>
        /// Indexes where a dot belongs: digits 0–2, dot, digits 4–7, dot, digits 9–12, dot, then
        /// one more character, 15 in all.
        /// </summary>
        private readonly List<int> _decimalPlaces = new List<int> { 3, 8, 13 };

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var newtext = e.NewTextValue;
            // Stores the raw text first so Identifier tracks the entry even when it is empty and
            // the method returns early; the branches below may overwrite it.
            Identifier = newtext;
            if (newtext.Length <= 0)
                return;

            var oldtext = e.OldTextValue;
            // Only the last character counts, which is the key just pressed when typing at the
            // end.
            char lastpressed = newtext.Substring(newtext.Length - 1).ToCharArray().First();
            // Deletions skip the formatting, so backspacing "123." to "123" does not put the dot
            // straight back.
            if (oldtext.Length <= newtext.Length)
            {
                // A typed dot is rejected unless it lands at a dot index: "12" plus "." reverts to
                // "12", but "123" plus "." is kept. Reaching a dot index appends the dot: "12"
                // plus "3" becomes "123.". A character just past a dot index without its dot gets
                // one inserted: "123" plus "4" becomes "123.4".
                if (lastpressed == '.' && !_decimalPlaces.Contains(oldtext.Length))
                    Identifier = oldtext;
                else if (_decimalPlaces.Contains(newtext.Length))
                    Identifier += ".";
                else if (_decimalPlaces.Contains(newtext.Length - 1) && newtext.Substring(newtext.Length - 1, 1) != ".")
                    Identifier = $"{oldtext}.{lastpressed}";
            }

            // Runs once more on the final formatted Identifier; the setter calls above already
            // validated the intermediate values.
            Validate();
        }
    }
}
