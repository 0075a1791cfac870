/*
 * Link between a roadmap and a session, copied from a RoadmapSession and given its own
 * auto-increment ID key.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientRoadmapSession : RoadmapSession, IClientEntity
	{
		public ClientRoadmapSession ()
		{
		}

		public ClientRoadmapSession(RoadmapSession rs)
		{
			RoadmapId = rs.RoadmapId;
			SessionId = rs.SessionId;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
