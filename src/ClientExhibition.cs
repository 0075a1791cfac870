/*
 * Exhibition copy with an auto-increment ID key, whose copy constructor transfers booth number,
 * exhibitor, name and location.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientExhibition : Exhibition, IClientEntity
	{
		public ClientExhibition ()
		{
		}

		public ClientExhibition(Exhibition ex)
		{
			BoothNumber = ex.BoothNumber;
			ExhibitorId = ex.ExhibitorId;
			Name = ex.Name;
			LocationId = ex.LocationId;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
