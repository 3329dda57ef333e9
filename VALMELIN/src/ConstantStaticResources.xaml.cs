/*
 * Code-behind for a XAML-defined Xamarin.Forms page whose constructor only builds the declared
 * XAML content.
 */
using System;using System.CodeDom.Compiler;using System.Collections.Generic;using System.Linq;using System.Reflection;using System.Threading.Tasks;using Xamarin.Forms;using Xamarin.Forms.Xaml;using Xamarin.Forms.Internals;using Xamarin.Forms.Xaml.Diagnostics;namespace VALMELIN.Styles.Android {
 public partial class ConstantStaticResources : ContentPage {
 public ConstantStaticResources () {
 // Parses and applies the page's markup; any resources it declares become available only after
 // this call.
 InitializeComponent ();
 }
 }
}
