// Stand-in for Xamarin.Essentials.Launcher, Browser, Email, PhoneDialer and FileSystem: links are
// handed to Xamarin.Forms' Device.OpenUri (the device stand-in shows them), or printed without
// Forms; the app's folders are local folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public class EmailMessage
    {
        public List<string> To { get; set; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri) => TryOpenAsync(uri);

        /// <summary>
        /// Always reports true here, while the library returns false when no app can open the link.
        /// </summary>
        public static Task<bool> TryOpenAsync(string uri)
        {
            if (AppData.HasForms) Xamarin.Forms.Device.OpenUri(new Uri(uri));
            else Console.WriteLine("[open " + uri + "]");
            return Task.FromResult(true);
        }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => Launcher.TryOpenAsync(uri);

        /// <summary>
        /// launchMode is ignored here.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => Launcher.TryOpenAsync(uri);
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
            => Launcher.TryOpenAsync("mailto:" + string.Join(",", message?.To ?? new List<string>()));
    }

    public static class PhoneDialer
    {
        public static void Open(string number) => Launcher.TryOpenAsync("tel:" + number);
    }

    public static class FileSystem
    {
        public static string AppDataDirectory => AppData.Folder;

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(AppData.Folder, "cache")).FullName;
    }
}
