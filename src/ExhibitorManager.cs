/*
 * Static facade that passes exhibitor reads, updates and deletions to one shared DataManager,
 * created when the class is first used.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public static class ExhibitorManager
    {
        private static DataManager dtMgr = new DataManager();

        /// <summary>
        /// Returns a new list filled from DataManager's result, so callers can add or remove items
        /// without changing that result.
        /// </summary>
        public static IList<ClientExhibitor> GetExhibitors()
        {
			// A null list makes the List constructor throw ArgumentNullException.
			return new List<ClientExhibitor>(dtMgr.GetAllExhibitor()) ;
		}
		
		public static ClientExhibitor GetExhibitor(int id)
		{	
			// An unknown id gives null.
			return dtMgr.getExhibitor(id);
		}
		
		public static void DeleteExhibitors()
		{
			dtMgr.DeleteExhibitors(); 
		}
		
		public static void UpdateExhibitor(ClientExhibitor exhibitor)
		{
			dtMgr.UpdateExhibitor(exhibitor);
		}
    }
}
