/*
 * Static facade that returns fresh list copies of roadmap and roadmap-session records, read
 * through a DataManager that the static constructor creates.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public static class RoadmapManager
    {
        private static DataManager dtMgr;
		static RoadmapManager()
		{
			dtMgr= new DataManager();
		}	
		
		public static IList<ClientRoadmap> GetRoadmaps()
		{
			// A null list makes the List constructor throw ArgumentNullException.
			return new List<ClientRoadmap>(dtMgr.GetAllRoadmap()) ;
		}
		
		public static IList<ClientRoadmapSession> GetRoadmapSession()
		{
			// Each call reads from DataManager again, and nothing is cached between calls.
			return new List<ClientRoadmapSession>(dtMgr.GetAllRoadmapSession()) ;
		}
    }
}
