using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Taldara.Components;
using Taldara.Components.Utilities;

using VALMELIN;

namespace IxnoVan.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HusbandryScanner : StackLayout
    {
        /// <summary>
        /// Default value of WarningLabelTextProperty, shown when a control does not set its own
        /// warning text.
        /// </summary>
        private const string DefaultWarningText = "Invalid";
        /// <summary>
        /// Text lengths at which a '.' separator belongs; with only 6 in the list, the dot is
        /// expected as the seventh character, right after six leading characters.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _decimalPlaces = new System.Collections.Generic.List<int> { 6 };

        public HusbandryScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new red, size 10 Label style on each read; it is read once, as the default of
        /// WarningLabelStyleProperty, so that default is one Style object for every instance.
        /// </summary>
        private static Style DefaultWarningLabelStyle
        {
            get
            {
                return new Style(typeof(Label))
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
            }
        }

        #region ShowValidity

        public static readonly BindableProperty ShowValidityProperty =
            BindableProperty.Create("ShowValidity", typeof(bool), typeof(HusbandryScanner), false, BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(ShowValidityPropertyChanged));

        /// <summary>
        /// Writes the new value back through the wrapper property; since the stored value already
        /// equals it, the property does not change again. The other callbacks below follow the same
        /// pattern.
        /// </summary>
        private static void ShowValidityPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).ShowValidity = (bool)newValue;
        }

        public bool ShowValidity
        {
            get { return (bool)GetValue(ShowValidityProperty); }
            set { SetValue(ShowValidityProperty, value); }
        }

        #endregion

        #region Husbandry

        public static readonly BindableProperty HusbandryProperty =
            BindableProperty.Create("Husbandry", typeof(string), typeof(HusbandryScanner), string.Empty,
                BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(HusbandryPropertyChanged));

        private static void HusbandryPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).Husbandry = (string)newValue;
        }

        public string Husbandry
        {
            get { return (string)GetValue(HusbandryProperty); }
            set { SetValue(HusbandryProperty, value); }
        }

        #endregion

        #region Reader

        public static readonly BindableProperty ReaderProperty =
            BindableProperty.Create("Reader", typeof(ITVDBarcode), typeof(HusbandryScanner), null,
                BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(ReaderPropertyChanged));

        private static void ReaderPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).Reader = (ITVDBarcode)newValue;
        }

        public ITVDBarcode Reader
        {
            // Unlike the other getters this uses 'as', so a stored value that is not an
            // ITVDBarcode reads as null instead of throwing.
            get { return GetValue(ReaderProperty) as ITVDBarcode; }
            set { SetValue(ReaderProperty, value); }
        }

        #endregion

        #region IsValid

        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create("IsValid", typeof(bool), typeof(HusbandryScanner), false, BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(IsValidPropertyChanged));

        private static void IsValidPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).IsValid = (bool)newValue;
        }

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        #endregion

        #region BarcodeIcon

        public static readonly BindableProperty BarcodeIconProperty =
            BindableProperty.Create("BarcodeIcon", typeof(ImageSource), typeof(HusbandryScanner), null,
                BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(BarcodeIconPropertyChanged));

        private static void BarcodeIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).BarcodeIcon = (ImageSource)newValue;
        }

        public ImageSource BarcodeIcon
        {
            get { return (ImageSource)GetValue(BarcodeIconProperty); }
            set { SetValue(BarcodeIconProperty, value); }
        }

        #endregion

        #region WarningLabelStyle

        public static readonly BindableProperty WarningLabelStyleProperty =
            BindableProperty.Create("WarningLabelStyle", typeof(Style), typeof(HusbandryScanner), DefaultWarningLabelStyle,
                BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(WarningLabelStylePropertyChanged));

        private static void WarningLabelStylePropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).WarningLabelStyle = (Style)newValue;
        }

        public Style WarningLabelStyle
        {
            get { return (Style)GetValue(WarningLabelStyleProperty); }
            set { SetValue(WarningLabelStyleProperty, value); }
        }

        #endregion

        #region WarningLabelText

        public static readonly BindableProperty WarningLabelTextProperty =
            BindableProperty.Create("WarningLabelText", typeof(string), typeof(HusbandryScanner), DefaultWarningText,
                BindingMode.OneWay, null, new BindableProperty.BindingPropertyChangedDelegate(WarningLabelTextPropertyChanged));

        private static void WarningLabelTextPropertyChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            (bindableObject as HusbandryScanner).WarningLabelText = (string)newValue;
        }

        public string WarningLabelText
        {
            get { return (string)GetValue(WarningLabelTextProperty); }
            set { SetValue(WarningLabelTextProperty, value); }
        }

        #endregion

        /// <summary>
        /// Waits for the reader to finish a scan, then copies its code into Husbandry only when the
        /// reader reports it valid; an invalid scan leaves the current text as it was.
        /// </summary>
        private async void ImgScan_OnTapped(object sender, EventArgs e)
        {
            await Reader.ReadBarcode();

            if (Reader.IsValidHusbandryCode)
            {
                Husbandry = Reader.HusbandryCode;
            }
        }

        /// <summary>
        /// Keeps the typed text in the form six characters, dot, rest by inserting or rejecting the
        /// '.' separator, then re-runs validation on the adjusted value.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var newText = e.NewTextValue;

            // Stored before the checks so the later branches can append to or replace it.
            Husbandry = newText;

            if (newText.Length > 0)
            {
                var oldText = e.OldTextValue;
                // Takes the last character of the new text as the one just typed; the checks below
                // rely on that, so they only work as intended when typing at the end of the text.
                var currentNewChar = newText.Substring(newText.Length - 1).ToCharArray().First();
                var shouldRevert = false;

                // Only growing or same-length edits are checked; deletions skip the separator
                // rules, so erasing back to six characters does not re-add the dot.
                if (oldText.Length <= newText.Length)
                {
                    // A typed '.' is rejected unless it lands right after the sixth character,
                    // e.g. old "12" plus '.' reverts to "12", while old "123456" plus '.' is kept
                    // as "123456.".
                    if (currentNewChar == '.' && !_decimalPlaces.Contains(oldText.Length))
                    {
                        shouldRevert = true;
                    }
                    else if (_decimalPlaces.Contains(newText.Length))
                    {
                        // The sixth typed character brings the dot with it: "123456" becomes
                        // "123456.".
                        Husbandry += ".";
                    }
                    else if (_decimalPlaces.Contains(newText.Length - 1) && newText.Substring(newText.Length - 1, 1) != ".")
                    {
                        // Covers a seventh character typed where the dot is missing: old "123456"
                        // plus '7' gives "123456" + "." + "7" = "123456.7".
                        Husbandry = oldText + "." + currentNewChar;
                    }
                }

                // Applied after the branches so a rejected dot restores the full previous text.
                if (shouldRevert)
                    Husbandry = oldText;
            }

            // Runs after every adjustment so validity reflects the final Husbandry value, not the
            // raw input.
            Validate();
        }

        /// <summary>
        /// Sets IsValid from HusbandryValidation and decides whether the warning should be shown,
        /// based on the current Husbandry.
        /// </summary>
        private void Validate()
        {
            IsValid = HusbandryValidation.IsValidHusbandry(Husbandry);

            if (IsValid)
            {
                ShowValidity = false;
            }
            else if (Husbandry.Length == 8)
            {
                ShowValidity = true;
            }
            else
            {
                ShowValidity = false;
            }
        }
    }
}
