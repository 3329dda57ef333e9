/*
 * Tests TabbedMainPage's navigation by name with Autofac: Start registers each page and its view
 * model under one key, builds the one-tab main page and waits for its initialization; each test
 * then drives GoToAsync, GoBackAsync or the list picker through DeviceHost and reads the tab's
 * navigation stack, which starts with one page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Taldara.Components;
using Taldara.Components.XamarinForms.Exceptions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using Xamarin.Forms;
using Xunit;
using DeviceHost = Device.DeviceHost;

namespace IxnoVan.Tests.ComponentsXamarinForms
{
    [Collection("Xamarin.Forms")]
    public class NamedNavigationTests
    {
        /// <summary>
        /// One tab wrapping a single page in a NavigationPage, so its navigation stack starts with
        /// a count of 1.
        /// </summary>
        class MainPage : TabbedMainPage
        {
            public MainPage(IPageFactory pageFactory) : base(pageFactory) { }

            protected override async Task<IEnumerable<Page>> LoadPagesAsync() =>
                new Page[] { new NavigationPage(new ContentPage()) };
        }

        class DetailViewModel : ViewModelBase, IInitializableAsync<string>
        {
            public string EarTagNumber;

            /// <summary>
            /// Keeps the first parameter so the test can see what GoToAsync passed on; with no
            /// parameters param[0] throws.
            /// </summary>
            public async Task InitializeAsync(params string[] param) => EarTagNumber = param[0];
        }

        /// <summary>Registers pages as the modules do (by name) and starts the tabbed main page.</summary>
        static MainPage Start()
        {
            DeviceHost.Init();
            Application.Current = new Application();
            Application.Current.Resources["ListPickerStyle"] = new Style(typeof(StackLayout));

            var builder = new ContainerBuilder();
            builder.RegisterType<AutofacPageFactory>().As<IPageFactory>().SingleInstance();
            // Page and view model share the key, which is how the view model for Page-Detail ends
            // up as that page's BindingContext; per dependency gives each navigation new
            // instances.
            builder.RegisterType<ContentPage>().Named<Page>("Page-Detail").InstancePerDependency();
            builder.RegisterType<DetailViewModel>().Named<ViewModelBase>("Page-Detail").InstancePerDependency();
            builder.RegisterType<ListPickerView>().Named<Page>("Page-ListPicker").InstancePerDependency();
            builder.RegisterType<ListPickerViewModel>().Named<ViewModelBase>("Page-ListPicker").InstancePerDependency();
            builder.RegisterType<MainPage>().SingleInstance();

            var mainPage = builder.Build().Resolve<MainPage>();
            // Tests read CurrentPage straight after Start, so initialization is waited for here.
            DeviceHost.Wait(mainPage.InitializeAsync());
            return mainPage;
        }

        [Fact]
        public void GoesToNamedPageWithItsViewModelAndBack()
        {
            var mainPage = Start();
            // The tests read this same list after navigating, so it must follow each push and pop.
            var stack = mainPage.CurrentPage.Navigation.NavigationStack;

            DeviceHost.Wait(mainPage.GoToAsync("Page-Detail", "CH 120.1234.5678.9"));

            Assert.Equal(2, stack.Count);
            Assert.Equal("CH 120.1234.5678.9", Assert.IsType<DetailViewModel>(stack.Last().BindingContext).EarTagNumber);

            DeviceHost.Wait(mainPage.GoBackAsync());

            Assert.Single(stack);
        }

        [Fact]
        public void SinglePickReturnsTheSelectedItemAndClosesThePicker()
        {
            var mainPage = Start();
            var stack = mainPage.CurrentPage.Navigation.NavigationStack;
            var items = new[] { new SimpleSelectableItemViewModel { MainText = "Male" }, new SimpleSelectableItemViewModel { MainText = "Female" } };

            // Not awaited yet: the pick stays pending until an item is chosen; RunUntil runs the
            // loop until the picker is pushed, and selecting in its list named lvw plays the
            // user's tap.
            var pick = mainPage.LetUserPickSingleAsync("Page-ListPicker", items, new DataTemplate(typeof(TextCell)));
            DeviceHost.RunUntil(() => stack.Count == 2);
            ((ListPickerView)stack.Last()).FindByName<ListView>("lvw").SelectedItem = items[1];

            Assert.Same(items[1], DeviceHost.Wait(pick));
            Assert.Single(stack);
        }

        [Fact]
        public void UnregisteredPageNameFailsWithoutNavigating()
        {
            var mainPage = Start();

            // An unknown name throws PageResolutionException and leaves the stack at its single
            // page.
            Assert.Throws<PageResolutionException>(() => DeviceHost.Wait(mainPage.GoToAsync("Page-Unknown")));
            Assert.Single(mainPage.CurrentPage.Navigation.NavigationStack);
        }
    }
}
