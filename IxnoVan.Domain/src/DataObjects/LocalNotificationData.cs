/*
 * Stores a local notification: an id string, a summed event count, a title, a message and the date
 * to notify.
 */
using Taldara.Components.Database;
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class LocalNotificationData : DataObjectBase
    {
        public virtual string NotificationId { get; set; }

        public virtual int SumOfEventCount { get; set; }

        public virtual string Title { get; set; }

        public virtual string Message { get; set; }

        public virtual DateTime NotifyDate { get; set; }
    }
}
