/*
 * A StackLayout control for entering an ear tag by typing or by barcode scan, holding a country
 * code and an identifier as bindable properties and deriving EarTagNumber, IsValid and
 * ShowValidity from them. Each property-changed callback writes the new value back through its CLR
 * setter, so any assignment to CountryCode or Identifier, whether from a binding, a scan or
 * typing, ends in Validate. A tap asks Reader for a barcode and copies its parts on success. Typed
 * text passes through OnTextChanged, which inserts or rejects dots at fixed lengths before
 * validating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldara.Components.XamarinForms.Behaviors;
using Taldara.Components.XamarinForms.Converters;
using VALMELIN.Barcode;
using VALMELIN.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.CustomControls {
	public partial class EarTagScanner : StackLayout {
		public EarTagScanner() {
			InitializeComponent();
		}

		#region default styles

		/// <summary>
		/// Used as the WarningLabelText default when nothing is bound.
		/// </summary>
		const string DEFAULT_WARNING_TEXT = "Invalid";

		/// <summary>
		/// Builds a new red, 10-point label Style on each get; it is read once, as the
		/// WarningLabelStyle default.
		/// </summary>
		static Style DefaultWarningLabelStyle {
			get {
				return new Style(typeof(Label)) {
					Setters =
					{
						new Setter()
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

		#endregion default styles

		#region countryCode

		const string DEFAULT_COUNTRYCODE = "CH";

		/// <summary>
		/// Identifier lengths after which a dot belongs. Typing "123" becomes "123.", then
		/// "123.4567" becomes "123.4567." and "123.4567.8901" becomes "123.4567.8901.", so a
		/// complete identifier has 15 characters.
		/// </summary>
		readonly List<int> _decimalPlaces = new List<int>() { 3, 8, 13 };

		#endregion countryCode

		#region properties

		public static readonly BindableProperty ReaderProperty = BindableProperty.Create(
			"Reader",
			typeof(ITVDBarcode),
			typeof(EarTagScanner),
			null,
			BindingMode.OneWay,
			null,
			ReaderPropertyChanged
		);

		/// <summary>
		/// Like the other callbacks, this routes binding updates through the CLR setter. Setting
		/// the same value again does not raise the callback, so the round trip ends there.
		/// </summary>
		static void ReaderPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).Reader = (ITVDBarcode)newValue;
		}

		public ITVDBarcode Reader {
			get { return (ITVDBarcode)GetValue(ReaderProperty); }
			set { SetValue(ReaderProperty, value); }
		}

		public static readonly BindableProperty CountryCodeProperty = BindableProperty.Create(
			"CountryCode",
			typeof(string),
			typeof(EarTagScanner),
			DEFAULT_COUNTRYCODE,
			BindingMode.OneWay,
			null,
			CountryCodePropertyChanged
		);

		static void CountryCodePropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).CountryCode = (string)newValue;
		}

		/// <summary>
		/// The setter validates after every assignment, including ones that arrive from a binding
		/// through the callback.
		/// </summary>
		public string CountryCode {
			get { return (string)GetValue(CountryCodeProperty); }
			set {
				SetValue(CountryCodeProperty, value);
				Validate();
			}
		}

		public static readonly BindableProperty IdProperty = BindableProperty.Create(
			"Identifier",
			typeof(string),
			typeof(EarTagScanner),
			string.Empty,
			BindingMode.OneWay,
			null,
			IdentifierPropertyChanged
		);

		static void IdentifierPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).Identifier = (string)newValue;
		}

		/// <summary>
		/// Validating here means every change to Identifier, even an intermediate one made in
		/// OnTextChanged, refreshes IsValid and EarTagNumber.
		/// </summary>
		public string Identifier {
			get { return (string)GetValue(IdProperty); }
			set {
				SetValue(IdProperty, value);
				Validate();
			}
		}

		public static readonly BindableProperty EarTagNumberProperty = BindableProperty.Create(
			"EarTagNumber",
			typeof(string),
			typeof(EarTagScanner),
			string.Empty,
			BindingMode.OneWay,
			null,
			EarTagNumberPropertyChanged);

		static void EarTagNumberPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).EarTagNumber = (string)newValue;
		}

		/// <summary>
		/// Written by SetEarTagNumber as the country code and identifier joined by a space.
		/// </summary>
		public string EarTagNumber {
			get { return (string)GetValue(EarTagNumberProperty); }
			set { SetValue(EarTagNumberProperty, value); }
		}

		/// <summary>
		/// Set only by Validate, to show the warning once the input is complete but invalid.
		/// </summary>
		public static readonly BindableProperty ShowValidityProperty = BindableProperty.Create(
			"ShowValidity", typeof(bool), typeof(EarTagScanner), false, BindingMode.OneWay, null, ShowValidityPropertyChanged
		);

		static void ShowValidityPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).ShowValidity = (bool)newValue;
		}

		public bool ShowValidity {
			get { return (bool)GetValue(ShowValidityProperty); }
			set { SetValue(ShowValidityProperty, value); }
		}

		/// <summary>
		/// Written by the scan handler from Reader and overwritten by every Validate.
		/// </summary>
		public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
			"IsValid",
			typeof(bool),
			typeof(EarTagScanner),
			false,
			BindingMode.OneWay,
			null,
			IsValidPropertyChanged
		);

		static void IsValidPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).IsValid = (bool)newValue;
		}

		public bool IsValid {
			get { return (bool)GetValue(IsValidProperty); }
			set { SetValue(IsValidProperty, value); }
		}


		public static readonly BindableProperty IsEntryEnabledProperty = BindableProperty.Create(
			"IsEntryEnabled",
			typeof(bool),
			typeof(EarTagScanner),
			true,
			BindingMode.OneWay,
			null,
			IsEntryEnabledPropertyChanged
		);

		static void IsEntryEnabledPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).IsEntryEnabled = (bool)newValue;
		}

		public bool IsEntryEnabled {
			get { return (bool)GetValue(IsEntryEnabledProperty); }
			set { SetValue(IsEntryEnabledProperty, value); }
		}

		public static readonly BindableProperty WarningLabelStyleProperty = BindableProperty.Create(
			"WarningLabelStyle",
			typeof(Style),
			typeof(EarTagScanner),
			DefaultWarningLabelStyle,
			BindingMode.OneWay,
			null,
			WarningLabelStylePropertyChanged
		);

		static void WarningLabelStylePropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).WarningLabelStyle = (Style)newValue;
		}

		public Style WarningLabelStyle {
			get { return (Style)GetValue(WarningLabelStyleProperty); }
			set { SetValue(WarningLabelStyleProperty, value); }
		}

		public static readonly BindableProperty WarningLabelTextProperty = BindableProperty.Create(
			"WarningLabelText",
			typeof(string),
			typeof(EarTagScanner),
			DEFAULT_WARNING_TEXT,
			BindingMode.OneWay,
			null,
			WarningLabelTextPropertyChanged
		);

		static void WarningLabelTextPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).WarningLabelText = (string)newValue;
		}

		public string WarningLabelText {
			get { return (string)GetValue(WarningLabelTextProperty); }
			set { SetValue(WarningLabelTextProperty, value); }
		}

		public static readonly BindableProperty BarcodeIconProperty = BindableProperty.Create(
			"BarcodeIcon",
			typeof(ImageSource),
			typeof(EarTagScanner),
			null,
			BindingMode.OneWay,
			null,
			BarcodeIconPropertyChanged
		);

		static void BarcodeIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).BarcodeIcon = (ImageSource)newValue;
		}

		public ImageSource BarcodeIcon {
			get { return (ImageSource)GetValue(BarcodeIconProperty); }
			set { SetValue(BarcodeIconProperty, value); }
		}

		public static readonly BindableProperty BarcodeDisabledIconProperty =
			BindableProperty.Create(
				"BarcodeDisabledIcon",
				typeof(ImageSource),
				typeof(EarTagScanner),
				null,
				BindingMode.OneWay,
				null,
				BarcodeDisabledIconPropertyChanged
			);

		static void BarcodeDisabledIconPropertyChanged(BindableObject bindableObject, object oldValue, object newValue) {
			(bindableObject as EarTagScanner).BarcodeDisabledIcon = (ImageSource)newValue;
		}

		public ImageSource BarcodeDisabledIcon {
			get { return (ImageSource)GetValue(BarcodeDisabledIconProperty); }
			set { SetValue(BarcodeDisabledIconProperty, value); }
		}

		#endregion properties

		#region event handlers

		/// <summary>
		/// Reader must be assigned before a tap. A valid scan assigns CountryCode and Identifier,
		/// and each setter runs Validate, so the final IsValid comes from the utility check rather
		/// than from Reader. An invalid scan leaves the fields unchanged and re-validates them.
		/// </summary>
		async void ImgScan_OnTapped(object sender, EventArgs e) {
			await Reader.ReadBarcode();

			IsValid = Reader.IsValidBarcode;

			if (IsValid) {
				CountryCode = Reader.CountryCode;
				Identifier = Reader.Identifier;
				SetEarTagNumber();
			} else {
				Validate();
			}
		}

		#endregion event handlers

		#region private

		/// <summary>
		/// For example, "CH" and "123.4567.8901.2" give "CH 123.4567.8901.2".
		/// </summary>
		void SetEarTagNumber() {
			EarTagNumber = $"{CountryCode} {Identifier}";
		}

		/// <summary>
		/// Builds the complete identifier from both parts and checks it against the country code.
		/// ShowValidity also requires a 2-character code and a 15-character identifier, so no
		/// warning appears while the user is still typing. It always refreshes EarTagNumber.
		/// </summary>
		void Validate() {
			var completeIdentifier = VALMELINBarcodeScannerUtil.GetCompleteIdentifier(CountryCode, Identifier);

			IsValid = VALMELINBarcodeScannerUtil.IsValidEarTagBarcode(completeIdentifier, CountryCode);

			ShowValidity = !IsValid &&
			               CountryCode.Length == 2 &&
			               Identifier.Length == 15;

			SetEarTagNumber();
		}

		/// <summary>
		/// Identifier takes the raw text first, which already validates; the steps below may then
		/// replace it with a dotted or reverted value.
		/// </summary>
		void OnTextChanged(object sender, TextChangedEventArgs e) {
			var newValue = e.NewTextValue;
			Identifier = newValue;

			if (newValue.Length > 0) {
				var oldValue = e.OldTextValue;

				var lastChar = newValue.Substring(newValue.Length - 1).ToCharArray().First();

				// Deletions never insert dots, so the user can backspace over an automatic dot.
				var removingChar = oldValue.Length > newValue.Length;

				var skipValueChange = false;

				// A typed dot is kept only when the previous text ended at a dot position. For
				// example, old "12" plus "." gives old length 2, which is not in the list, so
				// Identifier reverts to "12".
				if (!removingChar && lastChar == '.' && !_decimalPlaces.Contains(oldValue.Length)) {
					skipValueChange = true;
				} else {
					if (!removingChar) {
						// The new text just reached a dot position, so a dot is appended, for
						// example "123" becomes "123.".
						if (_decimalPlaces.Contains(newValue.Length)) {
							Identifier += ".";
						} else if (_decimalPlaces.Contains(newValue.Length - 1) && newValue.Substring(newValue.Length - 1, 1) != ".") {
							Identifier = oldValue + "." + lastChar;
						}
						skipValueChange = false;
					} else {
						skipValueChange = false;
					}
				}

				// Restores the text from before the rejected dot.
				if (skipValueChange) {
					Identifier = oldValue;
				}

				// Runs only for non-empty text. Clearing the field is still validated by the
				// Identifier setter.
				Validate();
			}
		}

		#endregion private
	}
}
