/*
 * Sets up a XAML-backed page whose generated initializer loads its XAML at runtime when a resource
 * loader or file provider supplies it.
 */
using System;
using System.Reflection;
using Taldara.Components;
using Taldara.Components.OAuthClient;
using Taldara.Components.Portable;
using IxnoVan.Common;
using IxnoVan.CustomControls;
using IxnoVan.Localizations;
using IxnoVan.Webservice;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlFilePath("Views/SplashPage.xaml")]
	public class SplashPage : ContentPage
	{
		/// <summary>
		/// Without either provider no XAML is loaded: the page only registers diagnostics source
		/// info and gets a name scope.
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
			// Applies this page type's XAML to this instance.
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::IxnoVan.Views.SplashPage));
		}
	}
}
