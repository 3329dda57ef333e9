/*
 * Opens PDF bytes in another Android app. OpenPdfFileAsync writes the bytes to a file in the cache
 * directory, then OpenPdf copies that file into a shareable external folder and starts a view
 * intent on it. It returns the written path so the caller can later pass it to DeleteLastPdfFile.
 * Failures that the user can act on are shown as alerts that also close the wait dialog.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using AndroidX.Core.Content;
using Java.IO;
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using IOFile = System.IO.File;

namespace IxnoVan.Droid.Services
{
    public class PdfFileLauncher: IPdfFileLauncher
    {
        private readonly Taldara.Components.XamarinForms.IDialog _dialog;
        private readonly IFileSystem _fileSystem;

        public PdfFileLauncher(Taldara.Components.XamarinForms.IDialog dialog,
            IFileSystem fileSystem)
        {
            _dialog = dialog;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// The cache file is written before OpenPdf runs, so if OpenPdf throws, the file stays on
        /// disk and no state is returned to pass to DeleteLastPdfFile.
        /// </summary>
        public async Task<OpenPdfState> OpenPdfFileAsync(byte[] pdfBytes, string prefixPdfName = "IxnoVan", string pdfName = "PdfName")
        {
            var filePath = PdfFileLauncherStaticMethods.CreatePdfFilePath(
                _fileSystem.CacheDirectory,
                PdfFileLauncherStaticMethods.GeneratePdfName(prefixPdfName, pdfName));

            await IOFile.WriteAllBytesAsync(filePath, pdfBytes);
            OpenPdf(filePath);
            return new OpenPdfState()
            {
                PdfName = pdfName,
                PrefixPdfName = prefixPdfName,
                PdfBytes = pdfBytes,
                PdfFilePath = filePath
            };
        }

        internal void OpenPdf(string filePath)
        {
            // An empty path throws ArgumentException. A missing file or unmounted external storage
            // throws OperationCanceledException, and both propagate to the caller.
            if (string.IsNullOrWhiteSpace(filePath))
                throw new ArgumentException("File path should not be empty.", nameof(filePath));
            if (!IOFile.Exists(filePath))
                throw new OperationCanceledException($"The file {filePath} does not exist.");
            if (Android.OS.Environment.ExternalStorageState != Android.OS.Environment.MediaMounted) //MediaMounted == "mounted"
                throw new OperationCanceledException(Localized.msgUnableToPassDocumentToOtherAppsShareableStorageNotAvailable);

            var sharingPath = GetSharingPath(filePath);
            try
            {
                using (var source = IOFile.OpenRead(filePath))
                {
                    // The old copy is deleted first because OpenWrite does not truncate, and a
                    // shorter new PDF would otherwise keep the old file's trailing bytes.
                    if (IOFile.Exists(sharingPath))
                    {
                        IOFile.Delete(sharingPath);
                    }
                    using (var dest = IOFile.OpenWrite(sharingPath))
                    {
                        source.CopyTo(dest);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Copy failures from missing storage permission end here with an alert and no
                // viewer launched.
                _dialog.ShowAlertDialog(Localized.msgStoragePermissionNeededToPassDocumentToOtherApps, Localized.titlePerformanceData);
                _dialog.HideWaitDialog();
                return;
            }
            var intent = CreateIntent(GetUri(sharingPath));
            try
            {
                Forms.Context.StartActivity(intent);
            }
            catch (Exception) //ActivityNotFoundException
            {
                _dialog.ShowAlertDialog(Localized.msgNoApplicationAvailableToViewPDF, Localized.titlePerformanceData);
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Uses the app's own Documents folder on external storage, falling back to the external
        /// storage root when that folder does not exist. The file keeps its cache file name.
        /// </summary>
        private static string GetSharingPath(string filePath)
        {
            var filename = Path.GetFileName(filePath);
            var path = Forms.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryDocuments).Path;
            return Path.Combine(Directory.Exists(path) ? path : Android.OS.Environment.ExternalStorageDirectory.Path, filename ?? throw new InvalidOperationException());
        }

        private static Intent CreateIntent(Android.Net.Uri uri)
        {
            
            var intent = new Intent(Intent.ActionView); // "android.intent.action.VIEW" == Intent.ActionView
            intent.SetDataAndType(uri, "application/pdf");
            intent.SetFlags(ActivityFlags.ClearWhenTaskReset | ActivityFlags.NewTask);
            // Read permission is granted only above API 23, matching GetUri, which hands out a
            // content URI only on those versions.
            if ((int)Build.VERSION.SdkInt > (int)BuildVersionCodes.M)
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            return intent;
        }

        private Android.Net.Uri GetUri(string sharingPath)
        {
            var uri = Android.Net.Uri.Parse("file://" + sharingPath);
            if ((int)Build.VERSION.SdkInt <= (int)BuildVersionCodes.M)
                return uri;
            try
            {
                var file = new Java.IO.File(sharingPath);
                var context = Forms.Context;
                // The authority must be the package name plus ".provider", matching a FileProvider
                // declared by the app.
                uri = FileProvider.GetUriForFile(
                    context,
                    context.ApplicationContext.PackageName + ".provider",
                    file);
            }
            catch (Exception ex) //IllegalArgumentException
            {
                _dialog.ShowAlertDialog(ex.Message, Localized.titlePerformanceData);
                _dialog.HideWaitDialog();
            }
            return uri;
        }

        /// <summary>
        /// Does nothing for a null, empty or missing path. Only the given path is deleted, not the
        /// copy in the sharing folder.
        /// </summary>
        public virtual void DeleteLastPdfFile(string pdfFilePath)
        {
            if (string.IsNullOrEmpty(pdfFilePath) || !IOFile.Exists(pdfFilePath))
            {
                return;
            }

            IOFile.Delete(pdfFilePath);
        }
    }
}
