/*
 * Exhibitor copy with an auto-increment ID key and a bookmark flag.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientExhibitor : Exhibitor, IClientEntity
	{
		public bool isBookmarked {get;set;}

		public ClientExhibitor ()
		{
		}

		/// <summary>
		/// isBookmarked is not copied, so new copies start unbookmarked.
		/// </summary>
		public ClientExhibitor (Exhibitor ex)
		{
			ContactEmail = ex.ContactEmail;
			ExhibitorId = ex.ExhibitorId;
			Name = ex.Name;
			Website = ex.Website;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
