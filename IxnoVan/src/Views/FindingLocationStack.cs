using System.Collections;
using Xamarin.Forms;

namespace IxnoVan.Views
{
    /// <summary>
    /// Lists the finding locations of ItemList, one check box per location bound to its
    /// IsSelected, captioned with its Value.
    /// </summary>
    public class FindingLocationStack : StackLayout
    {
        public static readonly BindableProperty ItemListProperty = BindableProperty.Create(
            nameof(ItemList), typeof(IEnumerable), typeof(FindingLocationStack), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((FindingLocationStack)bindable).ShowItems());

        public IEnumerable ItemList
        {
            get => (IEnumerable)GetValue(ItemListProperty);
            set => SetValue(ItemListProperty, value);
        }

        private void ShowItems()
        {
            Children.Clear();
            if (ItemList == null)
                return;
            foreach (var item in ItemList)
            {
                var checkBox = new CheckBox { BindingContext = item, VerticalOptions = LayoutOptions.Center };
                checkBox.SetBinding(CheckBox.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);
                var label = new Label { BindingContext = item, VerticalTextAlignment = TextAlignment.Center };
                label.SetBinding(Label.TextProperty, "Value");
                Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { checkBox, label } });
            }
        }
    }

    /// <summary>
    /// The finding locations of a musculoskeletal finding, listed as FindingLocationStack does.
    /// </summary>
    public class FindingLocationMusculoskeletalStackLayout : FindingLocationStack
    {
    }
}
