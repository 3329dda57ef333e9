/*
 * Backs a XAML content view whose tap gesture opens an InbreedingDegreeInfoDialog popup.
 */
using System;

using IxnoVan.ViewModels;

using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InbreedingDegreeView : ContentView
	{
		public InbreedingDegreeView()
		{
			InitializeComponent();
		}

		private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
		{
			// The popup is queued onto the main thread through this view's Navigation, so the
			// handler returns without awaiting it.
			MainThread.BeginInvokeOnMainThread(async () => await Navigation.ShowPopupAsync(new InbreedingDegreeInfoDialog()));
		}
	}
}
