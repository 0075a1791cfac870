/*
 * Holds one notification's title, text, icon and mobile text, with a PublishDate that reads
 * DateTime.MinValue until set.
 */
using System;

namespace JALDANIA.Mobile.Data.Domain
{
    public class Notification
    {
        public int NotificationId { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Icon { get; set; }
        public string MobileNotification { get; set; }
        public DateTime PublishDate { get; set; }
    }
}
