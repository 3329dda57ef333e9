/*
 * Picks the splash image from a platform service, then, on each size change, sizes OrgLabel's font
 * so its wrapped text fits the sender's height. It does this by a binary search between 10 and 40
 * points. FontCalc drives the search by setting the label's font size and measuring its height.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoMembershipLogosView : ContentPage
    {
        public ZoMembershipLogosView()
        {
            InitializeComponent();
            SetSplashScreenImage();
        }

        private void SetSplashScreenImage()
        {
            var staticDependency = DependencyService.Get<ICheckIfIphoneX>();
            // With no registered implementation, the service returns null and the page falls back
            // to Splash.png.
            if (staticDependency != null && staticDependency.IsIphoneX())
            {
                SplashImageControl.Source = "Default-812h.png";
                return;
            }
            SplashImageControl.Source = "Splash.png";
        }

        private void ZoMembershipLogosView_SizeChanged(object sender, EventArgs e)
        {
            var instance = (View)sender;
            // Skips the fit when layout has not yet given the view a positive size, or when
            // OrgLabel's text fails IsValidString.
            if (instance.Width <= 0 || instance.Height <= 0 || !OrgLabel.Text.IsValidString())
            {
                return;
            }
            var minFontSize = new FontCalc(OrgLabel, 10, instance.Width);
            var maxFontSize = new FontCalc(OrgLabel, 40, instance.Width);
            // Each pass halves the gap until it is at most 1, for example 10 and 40, then 25, then
            // 17.5 or 32.5.
            while (maxFontSize.FontSize - minFontSize.FontSize > 1)
            {
                var fontSize = (minFontSize.FontSize + maxFontSize.FontSize) / 2;
                var result = new FontCalc(OrgLabel, fontSize, instance.Width);
                if (result.TextHeight> instance.Height)
                {
                    maxFontSize = result;
                }
                else
                {
                    minFontSize = result;
                }
            }
            // Reassignment is needed because each FontCalc leaves the label at the last size it
            // tried. The lower bound stays 10 even if 10 itself overflows.
            OrgLabel.FontSize = minFontSize.FontSize;
        }
    }

    struct FontCalc
    {
        public FontCalc(Label label, double fontSize, double containerWidth, double containerHeight = double.PositiveInfinity)
            : this()
        {
            FontSize = fontSize;
            // This changes the live label, not a copy.
            label.FontSize = fontSize;
            var size = label.Measure(containerWidth, containerHeight);
            TextHeight = size.Request.Height;
        }

        public double FontSize { get; private set; }
        public double TextHeight { get; private set; }
    }
}
