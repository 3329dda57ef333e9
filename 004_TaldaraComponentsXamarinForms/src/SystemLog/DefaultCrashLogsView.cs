using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.SystemLog
{
    /// <summary>
    /// Page of the crash logs (DefaultCrashLogsViewModel): one line per log, a tap opens it, and a
    /// toolbar item deletes them all.
    /// </summary>
    public class DefaultCrashLogsView : ContentPage
    {
        public DefaultCrashLogsView()
        {
            var list = new ListView { ItemTemplate = new DataTemplate(typeof(TextCell)) };
            list.ItemTemplate.SetBinding(TextCell.TextProperty, "Filename");
            list.SetBinding(ListView.ItemsSourceProperty, "CrashLogs");
            list.ItemTapped += (sender, e) =>
            {
                if (BindingContext is DefaultCrashLogsViewModel viewModel) viewModel.ItemTappedCommand.Execute(e.Item);
            };
            Content = list;

            var deleteAll = new ToolbarItem { Text = "Delete all" };
            deleteAll.SetBinding(MenuItem.CommandProperty, "DeleteAllCommand");
            ToolbarItems.Add(deleteAll);
        }
    }
}
