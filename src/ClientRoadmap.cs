/*
 * Roadmap copy with an auto-increment ID key that copies only the name and RoadmapId.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientRoadmap : Roadmap, IClientEntity
	{
		public ClientRoadmap ()
		{
		}

		public ClientRoadmap(Roadmap roadmap)
		{
			Name = roadmap.Name;
			RoadmapId = roadmap.RoadmapId;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
