/*
 * Locally stored contact row with name, address, chat and presence fields, keyed by an
 * auto-incremented ID.
 */
using System;

namespace JALDANIA.Mobile.Core
{
	public class ClientContact : IClientEntity
	{
		public ClientContact ()
		{
		}

		[SQLite.PrimaryKeyAttribute] 
		[SQLite.AutoIncrementAttribute]
		public int ID { get; set; }

		public string Name { get; set; }

		public string Address { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string City { get; set; }

		public string JID { get; set; }

		public string User { get; set; }

		public DateTime? LastMessageActivity { get; set; }

		public string OnlineStatus { get; set; }

		/// <summary>
		/// Not mapped to a column, so InRoster reads back false from the database.
		/// </summary>
		[SQLite.Ignore]
		public bool InRoster { get; set; }
	}
}
