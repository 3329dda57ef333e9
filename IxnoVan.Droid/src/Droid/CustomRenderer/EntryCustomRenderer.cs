/*
 * Entry renderer, registered for the Material visual, that turns every such Entry into a numeric
 * field with an optional custom font. OnElementChanged sets the input type and key filter once per
 * new element. It loads the font from the app assets when FontFamily is set.
 */
using Android.Widget;
using Android.Text;
using Android.Text.Method;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Graphics;
using IxnoVan.Droid;
using IxnoVan.Droid.CustomRenderer;

[assembly: ExportRenderer(typeof(Entry), typeof(EntryCustomRenderer), new[] { typeof(VisualMarker.MaterialVisual) })]
namespace IxnoVan.Droid.CustomRenderer
{
    public class EntryCustomRenderer : EntryRenderer
    {
        EditText _native;

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e); 
            // A null new element means the renderer is detaching, so the native field is left as
            // it is.
            if (e.NewElement == null) return;
            _native = Control;
            // These flags combine into the numeric keyboard with sign and decimal keys.
            _native.InputType = InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned | InputTypes.ClassNumber; // 12290;
            // The listener accepts only the digits and '.', so a minus sign cannot be typed even
            // though the keyboard offers one.
            _native.KeyListener = DigitsKeyListener.GetInstance("1234567890.");
            if (e.NewElement.FontFamily == null) 
                return;
            // FontFamily is used as a file path inside the app's assets folder.
            var font = Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets, e.NewElement.FontFamily);
            _native.Typeface = font;
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var _ = _native;
        }
    }
}
