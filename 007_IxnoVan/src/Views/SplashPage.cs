using System;
using System.Reflection;
using Essential.Diagnostics;
using Taldara.Components;
using Taldara.Components.OAuthClient;
using Taldara.Components.Portable;
using Taldara.CustomControls.Button;
using Taldara.CustomControls.DatePicker;
using Taldara.CustomControls.Entry;
using Taldara.CustomControls.FlagPicker;
using Taldara.CustomControls.ImagePicker;
using Taldara.CustomControls.InputLayout;
using Taldara.CustomControls.ListView;
using Taldara.CustomControls.LocalBinding;
using Taldara.CustomControls.MultiPageView;
using Taldara.CustomControls.Page;
using Taldara.CustomControls.Picker;
using Taldara.CustomControls.ProgressControl;
using Taldara.CustomControls.RelativeLayoutExtended;
using Taldara.CustomControls.SearchEntry;
using Taldara.CustomControls.SyncList;
using Taldara.CustomControls.TokenCheckBox;
using Taldara.CustomControls.TokenEntry;
using Taldara.CustomControls.TokenPicker;
using Taldara.CustomControls.UserControl;
using ResxLocalizationExtension;
using IxnoVan.Common;
using IxnoVan.Common.Models;
using IxnoVan.CustomControls;
using IxnoVan.CustomControls.CacheImage;
using IxnoVan.CustomControls.ChartJSViewer;
using IxnoVan.CustomControls.DropDownButton.Button;
using IxnoVan.CustomControls.List;
using IxnoVan.CustomControls.ListView;
using IxnoVan.CustomControls.Page;
using IxnoVan.CustomControls.RadioButton;
using IxnoVan.CustomControls.TabControl;
using IxnoVan.CustomControls.ViewSwitcher;
using IxnoVan.CustomProcess;
using IxnoVan.Domain.Models;
using IxnoVan.Domain.Processes;
using IxnoVan.Domain.Processes.Location;
using IxnoVan.Domain.Processes.MessageAlerts;
using IxnoVan.Domain.Processes.Print;
using IxnoVan.Domain.Processes.ServerSync;
using IxnoVan.Domain.Repositories;
using IxnoVan.Externals.Theme;
using IxnoVan.Extensions;
using IxnoVan.Localizations;
using IxnoVan.Services.ServerSync;
using IxnoVan.Webservice;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	/// <summary>
	/// This path must match the ResourcePath and source URI used in InitializeComponent.
	/// </summary>
	[XamlFilePath("Views/SplashPage.xaml")]
	public class SplashPage : ContentPage
	{
		/// <summary>
		/// Runtime sources take priority: a resource loader that can supply this page's XAML, then
		/// a XAML file provider. Either one loads the page and returns early, so the source
		/// registration and name scope below run only when neither applies. An existing name scope
		/// is reused rather than replaced.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent()
		{
			if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled && global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery
			{
				AssemblyName = typeof(global::IxnoVan.Views.SplashPage).GetTypeInfo().Assembly.GetName(),
				ResourcePath = "Views/SplashPage.xaml",
				Instance = this
			}))
			{
				__InitComponentRuntime();
				return;
			}
			if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(GetType()) != null)
			{
				__InitComponentRuntime();
				return;
			}
			SplashPage splashPage;
			global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo(splashPage = this, new global::System.Uri("Views/SplashPage.xaml" + ";assembly=" + "IxnoVan", global::System.UriKind.RelativeOrAbsolute), 2, 2);
			global::Xamarin.Forms.Internals.INameScope nameScope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(splashPage) ?? new global::Xamarin.Forms.Internals.NameScope();
			global::Xamarin.Forms.Internals.NameScope.SetNameScope(splashPage, nameScope);
		}

		public SplashPage()
		{
		}

		private void __InitComponentRuntime()
		{
			// Parses the XAML found for this type at runtime and applies it to this instance.
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::IxnoVan.Views.SplashPage));
		}
	}
}
