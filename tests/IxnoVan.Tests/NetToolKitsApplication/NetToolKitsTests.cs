/*
 * Checks the terms HTML extractor on a terms meta tag alone and on one that follows a charset meta
 * tag. Also checks that the local notification service schedules a notification and deletes all
 * pending ones. Localized.Culture and NotificationCenter.Current are static, so these tests change
 * state that other tests see.
 */
using System;
using System.Globalization;
using System.Linq;
using IxnoVan.Localizations;
using IxnoVan.Net.ToolKits.Application.HtmlParser;
using IxnoVan.Net.ToolKits.Application.LocalNotification;
using Plugin.LocalNotification;
using Xunit;

namespace IxnoVan.Tests.NetToolKitsApplication
{
    public class NetToolKitsTests
    {
        [Fact]
        public void TermsMetaDataIsReadFromTheFirstMetaTag()
        {
            Localized.Culture = new CultureInfo("de-CH");
            var extractor = new HtmlTermsMetaDataExtractor();

            var metaData = extractor.ExtractMetaData(
                "<html><head><meta data-termsversion=\"3.2\" data-termsdate=\"2021-03-15\"></head><body>Terms</body></html>");

            Assert.Equal("3.2", metaData.Version);
            Assert.Equal(new DateTime(2021, 3, 15), metaData.TermsDate);
            // A page without the terms meta tag gives null, not an empty result.
            Assert.Null(extractor.ExtractMetaData("<html><body>Terms</body></html>"));
        }

        [Fact]
        public void TermsMetaDataIsReadFromTheTermsTagAfterACharsetTag()
        {
            Localized.Culture = new CultureInfo("de-CH");

            var metaData = new HtmlTermsMetaDataExtractor().ExtractMetaData(
                "<html><head><meta charset=\"utf-8\"><meta data-termsversion=\"3.2\" data-termsdate=\"2021-03-15\"></head><body>Terms</body></html>");

            Assert.Equal(("3.2", new DateTime(2021, 3, 15)), (metaData.Version, metaData.TermsDate));
        }

        [Fact]
        public void ScheduledNotificationsAreKeptUntilAllAreDeleted()
        {
            var service = new LocalNotificationService(new LocalNotificationResourceProvider());
            var date = DateTime.Now.AddDays(1);

            // Wait blocks until the notification is scheduled, so the pending list read next
            // already holds it.
            service.SendScheduledNotificationAsync(7, "Estrus", "Cow 12", date, 2).Wait();

            var kept = NotificationCenter.Current.GetPendingNotificationList().Result.Single(n => n.NotificationId == 7);
            // The channel id and image come from the service, not from the call's arguments.
            Assert.Equal(("Estrus", "Cow 12", date, "IxnoVanChannel", "icon.png"),
                         (kept.Title, kept.Description, kept.Schedule.NotifyTime.Value, kept.Android.ChannelId, kept.Image.ResourceName));
            // DeleteAll removes every pending notification, not just id 7, so the list ends empty.
            service.DeleteAll();
            Assert.Empty(NotificationCenter.Current.GetPendingNotificationList().Result);
        }
    }
}
