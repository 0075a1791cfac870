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
			// The "as" cast yields null when the result is not an IEnumerable of ClientPeople, and
			// the List constructor then throws ArgumentNullException.
			return new List<ClientPeople>(dtMgr.GetAllPeople() as IEnumerable<ClientPeople>) ;
		}
		
		public static IList<ClientLinkedPeople> GetLinkedPeoples()
		{
			return new List<ClientLinkedPeople>(dtMgr.GetAllLinkedPeople() as IEnumerable<ClientLinkedPeople>) ;
		}
	}
}
