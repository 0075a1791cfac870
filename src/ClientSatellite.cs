/*
 * Extends Satellite with two bookmark flags and an auto-incremented ID for local storage.
 */
using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
	public class ClientSatellite : Satellite, IClientEntity
	{
		public ClientSatellite ()
		{
		}

		/// <summary>
		/// Takes four satellite fields; both bookmark flags keep their default false.
		/// </summary>
		public ClientSatellite (Satellite sat)
		{
			this.Image = sat.Image;
			this.SatelliteId = sat.SatelliteId;
			this.SatelliteName = sat.SatelliteName;
			this.SessionNumber = sat.SessionNumber;
		}

		public bool isBookmarked { set; get; }

		public bool isWebBookmarked { set; get; }

		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
	}
}
