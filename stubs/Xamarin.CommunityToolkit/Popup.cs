// Stand-in for Xamarin.CommunityToolkit's Popup and ShowPopupAsync: the popup is a page shown on
// Xamarin.Forms' modal stack until it is dismissed; ShowPopupAsync returns the dismiss result.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// The toolkit's popup is a view floating over the current page; here it is a ContentPage
    /// pushed modally, so it sits on the ModalStack while shown.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class Popup : ContentPage
    {
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));
        public static readonly BindableProperty VerticalOptionsProperty =
            BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(Popup), LayoutOptions.CenterAndExpand);

        readonly TaskCompletionSource<object> _result = new TaskCompletionSource<object>();
        INavigation _navigation;

        [TypeConverter(typeof(SizeTypeConverter))]
        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public LayoutOptions VerticalOptions
        {
            get => (LayoutOptions)GetValue(VerticalOptionsProperty);
            set => SetValue(VerticalOptionsProperty, value);
        }

        internal async Task<object> ShowAsync(INavigation navigation)
        {
            _navigation = navigation;
            await navigation.PushModalAsync(this, false);
            return await _result.Task;
        }

        public async void Dismiss(object result)
        {
            if (_navigation != null && _navigation.ModalStack.Count > 0 && _navigation.ModalStack[_navigation.ModalStack.Count - 1] == this)
                await _navigation.PopModalAsync(false);
            _result.TrySetResult(result);
        }
    }

    /// <summary>
    /// Unlike the toolkit's Expander, this has no Header or animation; IsExpanded only toggles
    /// Content.IsVisible.
    /// </summary>
    public class Expander : ContentView
    {
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false,
                propertyChanged: (bindable, oldValue, newValue) => ((Expander)bindable).ShowContent());

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Content))
                ShowContent();
        }

        void ShowContent()
        {
            if (Content != null)
                Content.IsVisible = IsExpanded;
        }
    }

    public class SizeTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value?.Split(',');
            if (parts?.Length == 2
                && double.TryParse(parts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out var width)
                && double.TryParse(parts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out var height))
                return new Size(width, height);
            throw new InvalidOperationException($"Cannot convert \"{value}\" into {typeof(Size)}");
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class NavigationExtensions
    {
        public static Task<object> ShowPopupAsync(this INavigation navigation, Popup popup) => popup.ShowAsync(navigation);
    }
}
