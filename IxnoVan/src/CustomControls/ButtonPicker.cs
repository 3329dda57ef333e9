/*
 * Defines a content view that exposes a caption, a picked text and a pick command as bindable
 * properties that XAML or view models can bind to. Each property pairs a CLR wrapper over GetValue
 * and SetValue with a static registration that defaults to two-way binding and has a change
 * callback.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IxnoVan.CustomControls
{
    public class ButtonPicker : ContentView
    {       
        /// <summary>
        /// Casts with as, so a new value that is not a string reaches the setter as null instead of
        /// throwing.
        /// </summary>
        private static void PickerCaptionPropertyChanged(BindableObject bindable, object oldValue, object newValue) { ((ButtonPicker)bindable).PickerCaption = newValue as string; }
        public string PickerCaption
        {
            get => (string)GetValue(PickerCaptionProperty);
            set => SetValue(PickerCaptionProperty, value);
        }
        /// <summary>
        /// Uses an empty-string default and TwoWay mode, so a binding with no explicit mode writes
        /// changes back to its source.
        /// </summary>
        public static readonly BindableProperty PickerCaptionProperty = BindableProperty.Create(nameof(PickerCaption), typeof(string), typeof(ButtonPicker), string.Empty, BindingMode.TwoWay, null, PickerCaptionPropertyChanged);


        private static void PickedTextPropertyChanged(BindableObject bindable, object oldValue, object newValue) { ((ButtonPicker)bindable).PickedText = newValue as string; }
        public string PickedText
        {
            get => (string)GetValue(PickedTextProperty);
            set => SetValue(PickedTextProperty, value);
        }
        public static readonly BindableProperty PickedTextProperty = BindableProperty.Create(nameof(PickedText), typeof(string), typeof(ButtonPicker), string.Empty, BindingMode.TwoWay, null, PickedTextPropertyChanged);


        private static void PickCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue) { ((ButtonPicker)bindable).PickCommand = newValue as ICommand; }
        public ICommand PickCommand
        {
            get => (ICommand)GetValue(PickCommandProperty);
            set => SetValue(PickCommandProperty, value);
        }
        /// <summary>
        /// The default is default(string), which is null, so a control with no binding has no
        /// command.
        /// </summary>
        public static readonly BindableProperty PickCommandProperty = BindableProperty.Create(nameof(PickCommand), typeof(ICommand), typeof(ButtonPicker), default(string), BindingMode.TwoWay, null, PickCommandPropertyChanged);       
    }
}
