using System.Windows.Input;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.SystemLog
{
    /// <summary>
    /// Page of the crash logs (DefaultCrashLogsViewModel): one line per log, a tap opens it, and a
    /// toolbar item deletes them all.
    /// </summary>
    public class DefaultCrashLogsView : ContentPage
    {
        // The view model's ItemTappedCommand (IxnoVan binds its own crash log view model, of the same shape).
        static readonly BindableProperty ItemTappedCommandProperty = BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(DefaultCrashLogsView));

        public DefaultCrashLogsView()
        {
            var list = new ListView { ItemTemplate = new DataTemplate(typeof(TextCell)) };
            list.ItemTemplate.SetBinding(TextCell.TextProperty, "Filename");
            list.SetBinding(ListView.ItemsSourceProperty, "CrashLogs");
            SetBinding(ItemTappedCommandProperty, new Binding("ItemTappedCommand"));
            list.ItemTapped += (sender, e) => ((ICommand)GetValue(ItemTappedCommandProperty))?.Execute(e.Item);
            Content = list;

            var deleteAll = new ToolbarItem { Text = "Delete all" };
            deleteAll.SetBinding(MenuItem.CommandProperty, "DeleteAllCommand");
            ToolbarItems.Add(deleteAll);
        }
    }
}
