/*
 * Code-behind for a XAML-defined Xamarin.Forms page; construction does nothing beyond loading the
 * XAML content.
 */
using System;using System.CodeDom.Compiler;using System.Collections.Generic;using System.Linq;using System.Reflection;using System.Threading.Tasks;using Xamarin.Forms;using Xamarin.Forms.Xaml;using Xamarin.Forms.Internals;using Xamarin.Forms.Xaml.Diagnostics;namespace VALMELIN.Styles.Android {
 public partial class ArrivalNotificationStyles : ContentPage {
 public ArrivalNotificationStyles () {
 // Loads the markup into this page; any named elements stay unset until this call has run.
 InitializeComponent ();
 }
 }
}
