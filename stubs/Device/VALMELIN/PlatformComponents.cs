// Stand-ins for the platform components that VALMELIN's Android start (VALMELIN.Base.Droid MainActivity) registers
// from the Android library: the style manager (the library's base styles and constants, in their
// plainest form, with VALMELIN's Android style dictionaries) and the platform overlay (views laid
// over the page; no caller here shows one).
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.VisualDesign;
using VALMELIN.Styles.Android;
using Xamarin.Forms;

namespace Device
{
    public class StyleManager : IStyleManager
    {
        /// <summary>Later dictionaries win: the app's constants override the library's.</summary>
        public ResourceDictionary GetConstantResources()
        {
            var constants = new ResourceDictionary
            {
                { "DefaultFontFamily", "sans-serif" },
                { "DefaultListItemSeparatorColor", Color.Silver },
                { "DefaultStackLayoutSpacing", 20d },
                { "ListItemHeight", 58d },
                { "ListItemAnimalNameFontSize", 14d },
                { "LabelListFontSize", 14d },
            };
            constants.Add(new ConstantStaticResources().Resources);
            return constants;
        }

        public ResourceDictionary GetStyleResources()
        {
            var styles = new ResourceDictionary();
            foreach (var (key, targetType) in BaseStyles)
                styles.Add(key, new Style(targetType));
            foreach (var dictionary in new[]
            {
                new UserInfoStyles().Resources,
                new LeavingNotificationStyles().Resources,
                new AnimalDetailStyles().Resources,
                new ArrivalNotificationStyles().Resources,
                new AnimalListStyles().Resources,
                new BirthNotificationStyles().Resources,
                new AnimalStatusStyles().Resources,
            })
                styles.Add(dictionary);
            return styles;
        }

        static readonly (string, System.Type)[] BaseStyles =
        {
            ("DefaultPageStyle", typeof(Page)),
            ("DefaultLayoutStyle", typeof(StackLayout)),
            ("StackLayoutStyle", typeof(StackLayout)),
            ("StackMultiInputsStyle", typeof(StackLayout)),
            ("StackLabelControlStyle", typeof(StackLayout)),
            ("StackLabeledDataFieldStye", typeof(StackLayout)),
            ("StackTopPaddedDefaultSpacing", typeof(StackLayout)),
            ("StackListCellViewStyle", typeof(StackLayout)),
            ("StackLayoutMultiSelectViewCellStyle", typeof(StackLayout)),
            ("StackLayoutMultiSelectNumberAndNameStyle", typeof(StackLayout)),
            ("ListPickerStyle", typeof(StackLayout)),
            ("LabelField", typeof(Label)),
            ("LabelFieldData", typeof(Label)),
            ("LabelBoldText", typeof(Label)),
            ("LabelGrayBoldText", typeof(Label)),
            ("LabelWarning", typeof(Label)),
            ("LabelEarTagLossName", typeof(Label)),
            ("LabelEarTagLossEarTagNo", typeof(Label)),
            ("ButtonSelectStyle", typeof(View)),
            ("DatePickerDefault", typeof(DatePicker)),
            ("ImageBottomPageLogo", typeof(Image)),
        };
    }

    public class PlatformOverlay : IPlatformOverlay
    {
        readonly List<View> _views = new List<View>();

        public double Width => Xamarin.Forms.Device.Info.ScaledScreenSize.Width;

        public double Height => Xamarin.Forms.Device.Info.ScaledScreenSize.Height;

        public Task<TLayout> CreateNonModalLayout<TLayout>() where TLayout : Layout<View>, new() => Task.FromResult(new TLayout());

        public Task<TLayout> CreateModalLayout<TLayout>() where TLayout : Layout<View>, new() => Task.FromResult(new TLayout());

        public Task AddAsync(View view, bool fullscreen = false)
        {
            _views.Add(view);
            return Task.CompletedTask;
        }

        public Task RemoveAsync(View view)
        {
            _views.Remove(view);
            return Task.CompletedTask;
        }
    }
}
