/*
 * Base page for shell tabs that resolves its view model by name. Setting PageName starts an
 * asynchronous lookup through the current shell, and the result becomes the binding context. The
 * running lookup is exposed as ConstructionTask so callers can await it, and resolution errors are
 * shown in an alert instead of propagating.
 */
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms.Exceptions;
using IxnoVan.AppShell;
using IxnoVan.Localizations;
using Xamarin.Forms;
namespace IxnoVan.AppShell
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ShellContainerBase : ContentPage, IAsyncConstruction
    {

        public static readonly BindableProperty PageNameProperty =
            BindableProperty.Create(nameof(PageName), typeof(string), typeof(ShellContainerBase), 
                propertyChanged: PageNamePropertyChanged, defaultValue: string.Empty, defaultBindingMode: BindingMode.OneWay);

        public string PageName
        {
            get => (string)GetValue(PageNameProperty);
            set => SetValue(PageNameProperty, value);
        }


        public ShellContainerBase()
        {
            InitializeComponent();

            // Each PageName change starts a new lookup and replaces ConstructionTask, so the task
            // follows the latest name. Until PageName first changes from its empty default,
            // ConstructionTask stays null.
            PropertyChanged += (sender, args) =>
            {
                if(args.PropertyName == nameof(PageName))
                    ConstructionTask = InitializeAsync();
            };
        }


        /// <summary>
        /// When the current shell isn't an IAppShell, the binding context is left untouched. Both
        /// catch blocks show the exception message in an alert rather than rethrowing, so a failed
        /// lookup still completes ConstructionTask.
        /// </summary>
        protected virtual async Task SetBindingContextAsync()
        {
            if (!(Shell.Current is IAppShell shell))
                return;

            try
            {
                BindingContext = shell.GetBindingContext(PageName);
            }
            catch (ViewModelResolutionException ee)
            {
                await DisplayAlert(nameof(GetType), ee.Message, Localized.btnCancel);
            }
            catch (System.Exception ee)
            {
                await DisplayAlert(nameof(GetType), ee.Message, Localized.btnCancel);
            }
        }

        public Task ConstructionTask { get; set; }

        private async Task InitializeAsync()
        {
            await SetBindingContextAsync();
        }

        private static void PageNamePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var root = (ShellContainerBase)bindable;
            root.PageName = (string)newValue;
        }
    }
}
