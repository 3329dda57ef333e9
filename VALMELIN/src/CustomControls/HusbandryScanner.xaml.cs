/*
 * A layout control for entering a husbandry code, either by typing or by scanning a barcode
 * through the bound Reader. Typed text is copied into the Husbandry bindable property and reshaped
 * as it changes: a dot is inserted after the sixth character, and a dot typed anywhere else is
 * rejected. A scan awaits the reader and takes its code only when the reader reports that code as
 * valid. Each text change ends with a check by HusbandryValidation that sets IsValid, and
 * ShowValidity turns on only for an invalid value eight characters long.
 */
using Taldara.Components.Utilities;
using Taldara.Components.XamarinForms.Behaviors;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace VALMELIN.CustomControls
{
    public partial class HusbandryScanner : StackLayout
    {
        private const string DEFAULT_WARNING_TEXT = "Invalid";

        /// <summary>
        /// Builds a new Style on every read; it is read when the static WarningLabelStyleProperty
        /// is created, to serve as that property's default of text color plus font size 10.
        /// </summary>
        private static Style DefaultWarningLabelStyle
        {
            get
            {
                return new Style(typeof(Label))
                {
                    Setters = { new Setter()
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.FromHex("#e33127")
                    },
                        new Setter()
                    {
                        Property = Label.FontSizeProperty,
                        Value = 10
                    }
                     }
                };
            }
        }

        /// <summary>
        /// Text lengths at which a dot belongs in the code; with the single entry 6, the dot is the
        /// seventh character.
        /// </summary>
        readonly List<int> decimalPlaces = new List<int>
        {
            6
        };

        public static readonly BindableProperty ShowValidityProperty = BindableProperty.Create(
            "ShowValidity",
            typeof(bool),
            typeof(HusbandryScanner),
            false,
            propertyChanged: ShowValidityPropertyChanged);

        public static readonly BindableProperty HusbandryProperty = BindableProperty.Create(
         "Husbandry",
         typeof(string),
         typeof(HusbandryScanner),
         string.Empty,
         BindingMode.OneWay,
         propertyChanged: HusbandryPropertyChanged);

        public static readonly BindableProperty ReaderProperty = BindableProperty.Create(
          "Reader",
          typeof(ITVDBarcode),
          typeof(HusbandryScanner),
          null,
          BindingMode.OneWay,
          propertyChanged: ReaderPropertyChanged);

        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
          "IsValid",
          typeof(bool),
          typeof(HusbandryScanner),
          false,
          BindingMode.OneWay,
          propertyChanged: IsValidPropertyChanged);

        public static readonly BindableProperty BarcodeIconProperty = BindableProperty.Create(
          "BarcodeIcon",
          typeof(ImageSource),
          typeof(HusbandryScanner),
          null,
          BindingMode.OneWay,
          propertyChanged: BarcodeIconPropertyChanged);

        /// <summary>
        /// Defaults to DefaultWarningLabelStyle, so one Style instance is the default for every
        /// scanner that sets no style of its own.
        /// </summary>
        public static readonly BindableProperty WarningLabelStyleProperty = BindableProperty.Create(
           "WarningLabelStyle",
           typeof(Style),
           typeof(HusbandryScanner),
           DefaultWarningLabelStyle,
           BindingMode.OneWay,
           propertyChanged: WarningLabelStylePropertyChanged);

        public static readonly BindableProperty WarningLabelTextProperty = BindableProperty.Create(
          "WarningLabelText",
          typeof(string),
          typeof(HusbandryScanner),
          DEFAULT_WARNING_TEXT,
          BindingMode.OneWay,
          propertyChanged: WarningLabelTextPropertyChanged);

        public HusbandryScanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each callback casts the bindable object to HusbandryScanner and assigns newValue back
        /// through the matching wrapper property, which is the value the property already holds.
        /// </summary>
        static void ShowValidityPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).ShowValidity = (bool)newValue;
        static void HusbandryPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).Husbandry = (string)newValue;
        static void ReaderPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).Reader = (ITVDBarcode)newValue;
        static void IsValidPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).IsValid = (bool)newValue;
        static void BarcodeIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).BarcodeIcon = (ImageSource)newValue;
        static void WarningLabelStylePropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).WarningLabelStyle = (Style)newValue;
        static void WarningLabelTextPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) => (bindableObject as HusbandryScanner).WarningLabelText = (string)newValue;

        public bool ShowValidity
        {
            get { return (bool)GetValue(ShowValidityProperty); }
            set { SetValue(ShowValidityProperty, value); }
        }

        public string Husbandry
        {
            get { return (string)GetValue(HusbandryProperty); }
            set { SetValue(HusbandryProperty, value); }
        }

        public ITVDBarcode Reader
        {
            get { return (ITVDBarcode)GetValue(ReaderProperty); }
            set { SetValue(ReaderProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public ImageSource BarcodeIcon
        {
            get { return (ImageSource)GetValue(BarcodeIconProperty); }
            set { SetValue(BarcodeIconProperty, value); }
        }

        public Style WarningLabelStyle
        {
            get { return (Style)GetValue(WarningLabelStyleProperty); }
            set { SetValue(WarningLabelStyleProperty, value); }
        }

        public string WarningLabelText
        {
            get { return (string)GetValue(WarningLabelTextProperty); }
            set { SetValue(WarningLabelTextProperty, value); }
        }

        /// <summary>
        /// Reader must be set before the icon is tapped. The code is copied only after ReadBarcode
        /// finishes and IsValidHusbandryCode is true, so a failed scan leaves Husbandry unchanged.
        /// </summary>
        async void ImgScan_OnTapped(object sender, EventArgs e)
        {
            await Reader.ReadBarcode();
            if (Reader.IsValidHusbandryCode)
            {
                Husbandry = Reader.HusbandryCode;
            }
        }

        /// <summary>
        /// Stores the raw text first, then may overwrite Husbandry with a corrected value, and
        /// validates whatever ends up in Husbandry.
        /// </summary>
        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var newText = e.NewTextValue;

            Husbandry = newText;

            if (newText.Length > 0)
            {
                string oldText = e.OldTextValue;
                // Takes the last character of the new text, which is the character just typed when
                // text grows at the end.
                char nextChar = newText
                    .Substring(newText.Length - 1)
                    .ToCharArray()
                    .First();
                // 1 when the text got shorter, meaning a deletion; 0 for anything else, including
                // a same-length change.
                int keyPress = oldText.Length > newText.Length ? 1 : 0;
                bool reset = false;

                // A dot is allowed only when the old text is exactly 6 long. For example, typing
                // '.' after "1234" sets reset, and the text returns to "1234".
                if (keyPress == 0 && nextChar == '.' && !decimalPlaces.Contains(oldText.Length))
                {
                    reset = true;
                }
                else if (keyPress == 0)
                {
                    // Example: typing the sixth digit gives "123456", and Husbandry becomes
                    // "123456." with the dot added.
                    if (decimalPlaces.Contains(newText.Length))
                    {
                        Husbandry += ".";
                    }
                    else if (decimalPlaces.Contains(newText.Length - 1) && newText.Substring(newText.Length - 1, 1) != ".")
                    {
                        // Covers typing the seventh character without a dot, for example when the
                        // earlier dot was deleted. Old "123456" plus "7" becomes "123456.7".
                        Husbandry = oldText + "." + nextChar;
                    }
                    reset = false;
                }
                else
                {
                    //backspace was pressed - all good
                    reset = false;
                }
                // Only the rejected-dot case reaches here with reset set; restoring oldText drops
                // the typed dot.
                if (reset)
                {
                    Husbandry = oldText;
                }
            }

            Validate();
        }

        private void Validate()
        {
            IsValid = HusbandryValidation.IsValidHusbandry(Husbandry);
            // A warning shows only for a full-length invalid code of eight characters, so a partly
            // typed code raises no warning.
            ShowValidity = !IsValid && Husbandry.Length == 8 ? true : false;
        }
    }
}
