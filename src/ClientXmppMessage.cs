/*
 * Locally stored chat message row with body, timestamp, contact, packet id and delivery-state
 * flags, keyed by an auto-incremented ID.
 */
using System;

namespace JALDANIA.Mobile.Core
{
	public class ClientXmppMessage : IClientEntity
	{
		public ClientXmppMessage ()
		{
		}

		[SQLite.AutoIncrementAttribute] 
		[SQLite.PrimaryKeyAttribute]
		public int ID { get; set; }

		public string Body { get; set; }

		public DateTime Date { get; set; }

		public bool IsReceivedMsg { get; set; }

		public bool IsNewMessage { get; set; }

		public string ContactId { get; set; }

		public string ContactName { get; set; }

		public string PacketID { get; set; }

		public bool IsDelivered { get; set; }

		public bool IsSent { get; set; }

		public bool IsRead { get; set; }

		public bool IsOut { get; set; }

		/// <summary>
		/// Not mapped to a column, so stanzaID is lost once the row is reloaded.
		/// </summary>
		[SQLite.Ignore]
		public string stanzaID { get; set; }
	}
}
