/*
 * Extends GVExhibitor with an auto-incremented local ID so exhibitor data can be stored in SQLite.
 */
using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
	public class ClientGVExhibitor: GVExhibitor, IClientEntity
	{
		public ClientGVExhibitor ()
		{
		}
		/// <summary>
		/// Takes over eight fields from ex, which must not be null.
		/// </summary>
		public ClientGVExhibitor (GVExhibitor ex)
		{
			this.BoothNumber = ex.BoothNumber;
			this.CoordX = ex.CoordX;
			this.CoordY = ex.CoordY;
			this.Description = ex.Description;
			this.ExhibitType = ex.ExhibitType;
			this.GVExhibitorId = ex.GVExhibitorId;
			this.OrganizerDetail = ex.OrganizerDetail;
			this.Title = ex.Title;
		}


		[PrimaryKey, AutoIncrement]
		public int ID { set; get; }
	}
}
