/*
 * Builds the cattle list UI in code, binding its controls to view-model properties.
 */
using IxnoVan.ViewModels;
using System;
using Xamarin.CommunityToolkit.Behaviors;
using Xamarin.CommunityToolkit.Converters;
using Xamarin.Forms;

namespace IxnoVan.Views
{
   public partial class HashCattleListView : ContentView, IDisposable
   {
      /// <summary>
      /// The empty-list label and loading indicator overlay the list in its star row.
      /// </summary>
      private void InitializeComponent()
      {
         var header = new StackLayout { Orientation = StackOrientation.Horizontal };
         header.SetBinding(IsVisibleProperty, nameof(IHashCattleListViewModel.AvailableFunctionality));

         var sortButton = new Button();
         sortButton.SetBinding(IsVisibleProperty, nameof(IHashCattleListViewModel.AvailableFunctionality));
         sortButton.SetBinding(InputTransparentProperty, nameof(IHashCattleListViewModel.IsListLoading));
         sortButton.SetBinding(Button.CommandProperty, nameof(IHashCattleListViewModel.SortCommand));
         sortButton.SetBinding(Button.TextProperty, nameof(IHashCattleListViewModel.SortCaption));

         var configurationButton = new Button();
         configurationButton.SetBinding(Button.CommandProperty, nameof(IHashCattleListViewModel.ListConfigurationCommand));
         configurationButton.SetBinding(InputTransparentProperty, nameof(IHashCattleListViewModel.IsListLoading));

         header.Children.Add(sortButton);
         header.Children.Add(configurationButton);

         SearchBar = new Entry();
         SearchBar.SetBinding(Entry.TextProperty, nameof(IHashCattleListViewModel.FilterListKeyword), BindingMode.TwoWay);

         var cattleListView = new ListView { IsPullToRefreshEnabled = true };
         cattleListView.SetBinding(ListView.RefreshCommandProperty, nameof(IHashCattleListViewModel.RefreshListCommand));
         cattleListView.SetBinding(ListView.IsRefreshingProperty, nameof(IHashCattleListViewModel.IsRefreshingList));
         cattleListView.SetBinding(InputTransparentProperty, nameof(IHashCattleListViewModel.IsListLoading));
         cattleListView.SetBinding(ListView.ItemsSourceProperty, nameof(IHashCattleListViewModel.CattleList));
         cattleListView.SetBinding(ListView.SelectedItemProperty, nameof(IHashCattleListViewModel.SelectedCattle), BindingMode.TwoWay);

         var selectCattleBehavior = new EventToCommandBehavior { EventName = nameof(ListView.ItemTapped) };
         selectCattleBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(IHashCattleListViewModel.SelectCattleCommand));
         selectCattleBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, nameof(IHashCattleListViewModel.SelectedCattle));
         cattleListView.Behaviors.Add(selectCattleBehavior);

         var emptyListLabel = new Label
         {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
         };
         emptyListLabel.SetBinding(IsVisibleProperty, new Binding(nameof(IHashCattleListViewModel.CattleList), converter: new ListIsNullOrEmptyConverter()));
         emptyListLabel.SetBinding(Label.TextProperty, nameof(IHashCattleListViewModel.EmptyListMessage));

         var loadingIndicator = new ActivityIndicator
         {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
         };
         loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(IHashCattleListViewModel.IsListLoading));
         loadingIndicator.SetBinding(IsVisibleProperty, nameof(IHashCattleListViewModel.IsListLoading));

         var grid = new Grid
         {
            RowDefinitions =
            {
               new RowDefinition { Height = GridLength.Auto },
               new RowDefinition { Height = GridLength.Auto },
               new RowDefinition { Height = GridLength.Star }
            }
         };
         grid.Children.Add(header, 0, 0);
         grid.Children.Add(SearchBar, 0, 1);
         grid.Children.Add(cattleListView, 0, 2);
         grid.Children.Add(emptyListLabel, 0, 2);
         grid.Children.Add(loadingIndicator, 0, 2);

         Content = grid;
      }
   }
}
