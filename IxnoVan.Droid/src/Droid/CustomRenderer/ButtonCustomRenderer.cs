/*
 * Android renderer applied through the assembly attribute to every Xamarin.Forms Button. It
 * replaces the native button's background with a selector drawable and its text colour with a
 * colour state list. Both follow the button's pressed and selected states.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Content;
using Xamarin.Forms;
using Android.Util;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using IxnoVan.Droid;
using IxnoVan.Droid.CustomRenderer;

[assembly: ExportRenderer(typeof(Button), typeof(ButtonCustomRenderer))]
namespace IxnoVan.Droid.CustomRenderer
{
    public class ButtonCustomRenderer : ButtonRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            // Control is null when no native button exists yet, for example while the element is
            // being detached.
            if (Control == null)
                return;
            Android.Widget.Button _native = Control;
            _native.SetBackgroundResource(IxnoVan.Droid.Resource.Drawable.button_selected_selector);
            // The colour XML is parsed into a ColorStateList, so the text colour changes with the
            // button state instead of staying fixed.
            _native.SetTextColor(global::Android.Content.Res.ColorStateList.CreateFromXml(Forms.Context.Resources, Resources.GetXml(Resource.Drawable.color_states_selected)));
        }
    }
}
