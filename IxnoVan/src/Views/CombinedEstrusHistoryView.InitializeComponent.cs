/*
 * Builds this view's visual tree in code: it registers names, adds converters and styles to
 * Resources, then binds a single-selection vertical CollectionView to CombinedList and
 * SelectedItem, with rows built from HistoryItemTemplate.
 */
using System;
using System.Collections.Generic;
using IxnoVan.Common;
using IxnoVan.Domain;
using IxnoVan.Externals;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class CombinedEstrusHistoryView : ContentView
    {
        private CombinedEstrusHistoryView EstrusHistoryContentView;
        private CollectionView CollectionView;

        /// <summary>
        /// Builds one history row; the template finds this view's resources and names through
        /// its parent values.
        /// </summary>
        private object LoadHistoryItemTemplate() =>
            new HistoryItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate();

        private sealed partial class HistoryItemTemplate
        {
            /// <summary>
            /// Set here to a one-element array holding this view.
            /// </summary>
            internal object[] parentValues;
        }

        /// <summary>
        /// The empty view is visible only while CombinedList is null or empty.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            ((INameScope)nameScope).RegisterName("EstrusHistoryContentView", this);
            if (StyleId == null)
                StyleId = "EstrusHistoryContentView";

            var collectionView = new CollectionView();
            ((INameScope)nameScope).RegisterName("CollectionView", collectionView);
            if (collectionView.StyleId == null)
                collectionView.StyleId = "CollectionView";

            EstrusHistoryContentView = this;
            CollectionView = collectionView;

            Resources.Add("EmptyValueToVisibility", new Converters.EmptyValueToVisibility());
            Resources.Add("NaturalNumberToVisibility", new Converters.NaturalNumberToVisibility());

            var mainLayoutStyle = new Style(typeof(StackLayout));
            mainLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            Resources.Add("MainLayout", mainLayoutStyle);

            var combinedListCtrlStyle = new Style(typeof(CollectionView));
            combinedListCtrlStyle.Setters.Add(new Setter { Property = SelectableItemsView.SelectionModeProperty, Value = SelectionMode.Single });
            combinedListCtrlStyle.Setters.Add(new Setter { Property = StructuredItemsView.ItemSizingStrategyProperty, Value = ItemSizingStrategy.MeasureAllItems });
            Resources.Add("CombinedListCtrlStyle", combinedListCtrlStyle);

            var historyItemLayoutStyle = new Style(typeof(Grid));
            historyItemLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            historyItemLayoutStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0d) });
            historyItemLayoutStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0d) });
            Resources.Add("HistoryItemLayoutStyle", historyItemLayoutStyle);

            var historyItemCommandLayoutStyle = new Style(typeof(Grid));
            historyItemCommandLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            historyItemCommandLayoutStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10d) });
            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(new VisualState { Name = "Normal" });
            var selectedState = new VisualState { Name = "Selected" };
            selectedState.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            commonStates.States.Add(selectedState);
            var stateGroups = new VisualStateGroupList();
            stateGroups.Add(commonStates);
            historyItemCommandLayoutStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = stateGroups });
            Resources.Add("HistoryItemCommandLayoutStyle", historyItemCommandLayoutStyle);

            var linkCtrlStyle = new Style(typeof(Label)) { BasedOn = GetApplicationStyle("LabelFieldData") };
            linkCtrlStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            linkCtrlStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Blue });
            Resources.Add("LinkCtrlStyle", linkCtrlStyle);

            var daysSincePreviousEstrusCaptionStyle = new Style(typeof(Label));
            daysSincePreviousEstrusCaptionStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            Resources.Add("DaysSincePreviousEstrusCaptionStyle", daysSincePreviousEstrusCaptionStyle);

            var iconCtrlStyle = new Style(typeof(Label)) { BasedOn = GetApplicationStyle("LabelBoldText") };
            iconCtrlStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
            iconCtrlStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            iconCtrlStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            iconCtrlStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Gray });
            var iconFontFamily = new OnPlatform<string>();
            iconFontFamily.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "FontAwesome.ttf#FontAwesome" });
            iconFontFamily.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "FontAwesome" });
            iconCtrlStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = iconFontFamily });
            Resources.Add("IconCtrlStyle", iconCtrlStyle);

            var labelStyle = new Style(typeof(Label)) { BasedOn = GetApplicationStyle("LabelBoldText") };
            labelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            Resources.Add("LabelStyle", labelStyle);

            var dataLabelStyle = new Style(typeof(Label)) { BasedOn = GetApplicationStyle("LabelFieldData") };
            dataLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
            Resources.Add("DataLabelStyle", dataLabelStyle);

            Resources.Add(new Style(typeof(Grid)));
            Resources.Add("BoolInverter", new Converters.BoolInverter());

            var mainLayout = new StackLayout { Style = mainLayoutStyle };

            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "CombinedList", BindingMode.OneWay);
            collectionView.PropertyChanged += CollectionView_OnPropertyChanged;
            collectionView.SetBinding(SelectableItemsView.SelectedItemProperty, "SelectedItem", BindingMode.TwoWay);
            collectionView.SelectionMode = SelectionMode.Single;
            collectionView.Style = combinedListCtrlStyle;
            collectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 10d };
            collectionView.ItemTemplate = new DataTemplate(LoadHistoryItemTemplate);

            var emptyView = new ContentView();
            emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("CombinedList", converter: new Xamarin.CommunityToolkit.Converters.ListIsNullOrEmptyConverter()));
            collectionView.EmptyView = emptyView;

            mainLayout.Children.Add(collectionView);
            Content = mainLayout;
        }

        private static Style GetApplicationStyle(string key)
        {
            // The indexer throws when the application has no resource under key, so the base
            // styles must exist before InitializeComponent runs.
            return (Style)Application.Current.Resources[key];
        }
    }
}
