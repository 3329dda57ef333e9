/*
 * Holds the state of a two-choice prompt as bindable values: a prompt caption, a caption and a
 * flag for each choice, and a warning text. Each CLR property only reads or writes its
 * BindableProperty through GetValue and SetValue, so bindings, styles and code share one stored
 * value.
 */
using Xamarin.Forms;

namespace IxnoVan.Views
{
	public class AccDocRadioCheckControl : ContentView
	{
        #region PROPERTIES
        /// <summary>
        /// Each property is registered under its wrapper's name, owned by this type, and defaults
        /// to two-way binding, so a value changed on the control flows back to a bound source
        /// without setting Mode in XAML.
        /// </summary>
        public static readonly BindableProperty PromptCaptionProperty = BindableProperty.Create("PromptCaption", typeof(string), typeof(AccDocRadioCheckControl), string.Empty, BindingMode.TwoWay);
        /// <summary>
        /// Both flags start false, so neither reads as set before a binding or assignment.
        /// </summary>
        public static readonly BindableProperty IsPositiveProperty = BindableProperty.Create("IsPositive", typeof(bool), typeof(AccDocRadioCheckControl), false, BindingMode.TwoWay);
        public static readonly BindableProperty IsNegativeProperty = BindableProperty.Create("IsNegative", typeof(bool), typeof(AccDocRadioCheckControl), false, BindingMode.TwoWay);
        public static readonly BindableProperty PositiveCaptionProperty = BindableProperty.Create("PositiveCaption", typeof(string), typeof(AccDocRadioCheckControl), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty NegativeCaptionProperty = BindableProperty.Create("NegativeCaption", typeof(string), typeof(AccDocRadioCheckControl), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty NegativeWarningMessageProperty = BindableProperty.Create("NegativeWarningMessage", typeof(string), typeof(AccDocRadioCheckControl), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Each getter casts to the type given at registration, and every string property defaults
        /// to an empty string rather than null.
        /// </summary>
        public string PromptCaption
        {
            get { return (string)GetValue(AccDocRadioCheckControl.PromptCaptionProperty); }
            set { SetValue(AccDocRadioCheckControl.PromptCaptionProperty, value); }
        }

        /// <summary>
        /// IsPositive and IsNegative are stored separately; setting one leaves the other unchanged.
        /// </summary>
        public bool IsPositive
        {
            get { return (bool)GetValue(AccDocRadioCheckControl.IsPositiveProperty); }
            set { SetValue(AccDocRadioCheckControl.IsPositiveProperty, value); }
        }

        public bool IsNegative
        {
            get { return (bool)GetValue(AccDocRadioCheckControl.IsNegativeProperty); }
            set { SetValue(AccDocRadioCheckControl.IsNegativeProperty, value); }
        }

        public string PositiveCaption
        {
            get { return (string)GetValue(AccDocRadioCheckControl.PositiveCaptionProperty); }
            set { SetValue(AccDocRadioCheckControl.PositiveCaptionProperty, value); }
        }

        public string NegativeCaption
        {
            get { return (string)GetValue(AccDocRadioCheckControl.NegativeCaptionProperty); }
            set { SetValue(AccDocRadioCheckControl.NegativeCaptionProperty, value); }
        }

        public string NegativeWarningMessage
        {
            get { return (string)GetValue(AccDocRadioCheckControl.NegativeWarningMessageProperty); }
            set { SetValue(AccDocRadioCheckControl.NegativeWarningMessageProperty, value); }
        }
        #endregion
	}
}
