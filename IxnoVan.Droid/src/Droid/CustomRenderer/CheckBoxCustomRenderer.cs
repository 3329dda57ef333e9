/*
 * Renders CheckBoxControl as a native Android CheckBox and keeps the two in step in both
 * directions. OnElementChanged builds the native box and copies IsToggled into it. Native taps
 * write back to IsToggled through the CheckedChange handler. Changes to IsToggled from the shared
 * code reach the native box through OnElementPropertyChanged.
 */
using Android.Views;
using Android.Widget;
using Taldara.CustomControls;
using IxnoVan.Droid;
using IxnoVan.Droid.CustomRenderer;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CheckBoxControl), typeof(CheckBoxCustomRenderer))]
namespace IxnoVan.Droid.CustomRenderer
{
    public class CheckBoxCustomRenderer : ViewRenderer<CheckBoxControl, Android.Widget.CheckBox>
    {
        Android.Widget.CheckBox checkBox;

        protected override void OnElementChanged(ElementChangedEventArgs<CheckBoxControl> e)
        {
            base.OnElementChanged(e);
            // An old element with no new one means the renderer is being detached, so no native
            // control is built.
            if (e.OldElement != null && Element == null)
                return;

            this.checkBox = new Android.Widget.CheckBox(Forms.Context);
            this.checkBox.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            this.checkBox.SetButtonDrawable(Resource.Drawable.custom_checkbox);
            // The initial state is set before the handler is attached, so this first assignment
            // does not write back into the element.
            this.checkBox.Checked = Element.IsToggled;
            this.checkBox.CheckedChange += new System.EventHandler<Android.Widget.CompoundButton.CheckedChangeEventArgs>(checkBox_CheckedChange);
            SetNativeControl(checkBox);
        }

        /// <summary>
        /// Native to shared direction: a user tap sets IsToggled to the new checked state.
        /// </summary>
        void checkBox_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            ((CheckBoxControl)Element).IsToggled = e.IsChecked;
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Android raises CheckedChange only when the value really differs, so this write is
            // echoed back into IsToggled at most once, with the same value.
            if (e.PropertyName == CheckBoxControl.IsToggledProperty.PropertyName)
            {
                this.checkBox.Checked = ((CheckBoxControl)Element).IsToggled;
            }
        }
    }
}
