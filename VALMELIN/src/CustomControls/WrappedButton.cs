/*
 * An empty Xamarin.Forms Button subclass whose constructor adds nothing to Button.
 */
using Xamarin.Forms;

namespace VALMELIN.CustomControls
{
	public class WrappedButton : Button
    {
        public WrappedButton()
        {
        }
    }
}
