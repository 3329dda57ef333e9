/*
 * Code-behind for a XAML-defined Xamarin.Forms page, with no behaviour beyond building its markup.
 */
using System;using System.CodeDom.Compiler;using System.Collections.Generic;using System.Linq;using System.Reflection;using System.Threading.Tasks;using Xamarin.Forms;using Xamarin.Forms.Xaml;using Xamarin.Forms.Internals;using Xamarin.Forms.Xaml.Diagnostics;namespace VALMELIN.Styles.Android {
 public partial class BirthNotificationStyles : ContentPage {
 public BirthNotificationStyles () {
 // Creates the page's elements and resources from XAML; anything that reads them belongs after
 // this line.
 InitializeComponent ();
 }
 }
}
