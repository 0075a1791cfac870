/*
 * Extends Notification with a read flag and an auto-incremented ID for local storage.
 */
using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
	public class ClientNews : Notification, IClientEntity
	{
		public ClientNews ()
		{
		}

		/// <summary>
		/// Takes six notification fields and sets MarkAsRead to false, so a freshly built item
		/// starts unread.
		/// </summary>
		public ClientNews (Notification news)
		{
			this.Icon = news.Icon;
			this.MobileNotification = news.MobileNotification;
			this.NotificationId = news.NotificationId;
			this.Text = news.Text;
			this.Title = news.Title;
			this.PublishDate = news.PublishDate;
			this.MarkAsRead = false;
		}

		public bool MarkAsRead { get; set; }

		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
	}
}
