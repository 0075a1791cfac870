/*
 * Non-static class whose static methods return fresh list copies of people and linked-people
 * records from one shared DataManager. It never writes to ClientDataContext.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Core.DataAccessLayer;
using JALDANIA.Mobile.Core.Context;

namespace JALDANIA.Mobile.Core
{
    public class PeopleManager
    {
        private static DataManager dtMgr =  new DataManager();

        public static IList<ClientPeople> GetPeoples()
        {
			// A null list makes the List constructor throw ArgumentNullException.
			return new List<ClientPeople>(dtMgr.GetAllPeople()) ;
		}
		
		public static IList<ClientLinkedPeople> GetLinkedPeoples()
		{
			return new List<ClientLinkedPeople>(dtMgr.GetAllLinkedPeople()) ;
		}
	}
}
