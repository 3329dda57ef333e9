/*
 * An empty Xamarin.Forms View subclass whose constructor adds nothing to View.
 */
using Xamarin.Forms;

namespace VALMELIN.CustomControls
{
	public class ImageSplash : View
    {
        public ImageSplash()
        {
        }
    }
}
