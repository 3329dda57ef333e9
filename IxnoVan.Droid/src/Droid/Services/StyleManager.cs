/*
 * Builds the two merged resource dictionaries the Android app uses: one of constants and one of
 * styles. Each call creates new style instances and a new dictionary, so callers get a fresh merge
 * every time.
 */
using Taldara.Components.XamarinForms.VisualDesign;
using IxnoVan.Styles.Android;
using IxnoVan.Droid.Styles;
using System.Collections.Generic;
using Xamarin.Forms;
using VALMELIN.Styles.Android;

namespace IxnoVan.Droid.Services
{
    public class StyleManager : IStyleManager
    {
        /// <summary>
        /// Keys from later dictionaries replace earlier ones. The app's Constants and
        /// ConstantStyles therefore win over the VALMELIN static resources.
        /// </summary>
        public ResourceDictionary GetConstantResources()
        {
            var rd = new ResourceDictionary();
            rd.AddResources(new VALMELIN.Styles.Android.ConstantStaticResources().Resources);
            rd.AddResources(new Constants().Resources);
            rd.AddResources(new ConstantStyles().Resources);
            return rd;
        }
        public ResourceDictionary GetStyleResources()
        {
            var rd = new ResourceDictionary();

            // Merged in list order, so on a shared key the later entries, such as CommonStyles and
            // EstrusHistoryStyles, win over ControlStyles and LayoutStyles at the start.
            var all = new List<ResourceDictionary>()
            {
                new ControlStyles().Resources,
                new LayoutStyles().Resources,
                new UserInfoStyles().Resources,
                new LeavingNotificationStyles().Resources,
                new AnimalDetailStyles().Resources,
                new ArrivalNotificationStyles().Resources,
                new AnimalListStyles().Resources,
                new BirthNotificationStyles().Resources,
                new AnimalStatusStyles().Resources,
                new ActionCalendarListStyles().Resources,
                new BirthNotificationStyles().Resources,
                new CommonStyles().Resources,
                new EstrusHistoryStyles().Resources
            };
            rd.AddResources(all);
            return rd;
        }
    }
}
