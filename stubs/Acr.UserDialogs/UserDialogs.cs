// Stand-in for Acr.UserDialogs: alerts, confirmations and action sheets are asked through the
// Ask hook, which the device stand-in sets to its screen, else on the console; loading texts and
// toasts are shown through the Notify hook, else printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black,
        Clear,
        Gradient,
        None
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action = null)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; }
        public Action Action { get; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public IList<ActionSheetOption> Options { get; } = new List<ActionSheetOption>();
        public ActionSheetOption Cancel { get; set; }

        public ActionSheetConfig Add(string text, Action action = null)
        {
            Options.Add(new ActionSheetOption(text, action));
            return this;
        }

        public ActionSheetConfig SetCancel(string text, Action action = null)
        {
            Cancel = new ActionSheetOption(text, action);
            return this;
        }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public Action<bool> OnAction { get; set; }
    }

    public interface IUserDialogs
    {
        IDisposable ActionSheet(ActionSheetConfig config);
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        IDisposable Confirm(ConfirmConfig config);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new HookedUserDialogs();

        /// <summary>Shows a dialog (title, message, buttons, with a text field or not, its text) and returns the index of the button chosen and the text.</summary>
        public static Func<string, string, string[], bool, string, Task<(int Index, string Text)>> Ask { get; set; }

        /// <summary>Shows a passing message: a loading text or a toast.</summary>
        public static Action<string> Notify { get; set; }

        internal static Task<(int Index, string Text)> AskAsync(string title, string message, string[] buttons)
            => Ask != null ? Ask(title, message, buttons, false, null) : Task.FromResult((AskOnConsole(title, message, buttons), (string)null));

        static int AskOnConsole(string title, string message, string[] buttons)
        {
            Console.WriteLine($"[{title}] {message}");
            for (var i = 0; i < buttons.Length; i++)
                Console.WriteLine($"  {i + 1}. {buttons[i]}");
            // Without an answer the last button (the cancel one) is taken.
            return int.TryParse(Console.ReadLine(), out var chosen) && chosen >= 1 && chosen <= buttons.Length
                ? chosen - 1 : buttons.Length - 1;
        }

        internal static void Show(string text)
        {
            if (Notify != null) Notify(text);
            else Console.WriteLine($"({text})");
        }
    }

    class HookedUserDialogs : IUserDialogs
    {
        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            var options = config.Cancel == null ? config.Options.ToList() : config.Options.Append(config.Cancel).ToList();
            AskThen(config.Title, null, options.Select(o => o.Text).ToArray(), index => options[index].Action?.Invoke());
            return new Dismissal();
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            AlertAsync(message, title, okText);
            return new Dismissal();
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
            => UserDialogs.AskAsync(title, message, new[] { okText ?? "Ok" });

        public IDisposable Confirm(ConfirmConfig config)
        {
            AskThen(config.Title, config.Message, new[] { config.OkText, config.CancelText }, index => config.OnAction?.Invoke(index == 0));
            return new Dismissal();
        }

        // The answer is awaited on the caller's context, so the action runs on the main thread.
        static async void AskThen(string title, string message, string[] buttons, Action<int> then)
            => then((await UserDialogs.AskAsync(title, message, buttons)).Index);

        public void ShowLoading(string title = null, MaskType? maskType = null) => UserDialogs.Show(title ?? "Loading");

        public void HideLoading()
        {
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            UserDialogs.Show(title);
            return new Dismissal();
        }

        class Dismissal : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
