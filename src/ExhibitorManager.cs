using System.Collections.Generic;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public static class ExhibitorManager
    {
        private static DataManager dtMgr = new DataManager();

        public static IList<ClientExhibitor> GetExhibitors()
        {
			// A null or non-matching result from the "as" cast makes the List constructor throw
			// ArgumentNullException.
			return new List<ClientExhibitor>(dtMgr.GetAllExhibitor() as IEnumerable<ClientExhibitor>) ;
		}
		
		public static ClientExhibitor GetExhibitor(int id)
		{	
			// A direct cast, so a result of another type throws InvalidCastException, while a null
			// result passes through as null.
			return (ClientExhibitor) dtMgr.getExhibitor(id);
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
