/*
 * Static facade that forwards abstract lookups, listing and updates to a single shared DataManager
 * instance, without adding logic of its own.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public class AbstractManager
    {
        private static DataManager dtMgr = new DataManager();

        public static ClientAbstract GetAbstract(int id)
        {
            return dtMgr.GetAbstract(id);
            
        }

        public static IList<ClientAbstract> GetAbstracts()
        {
            // Copies the returned sequence into a new List so callers receive an indexable IList.
            return new List<ClientAbstract>(dtMgr.GetAllAbstracts());       
        }

        public static ClientAbstract GetAbstractByAbsno(int presAbsno)
        {
            return dtMgr.GetAbstractByAbsno(presAbsno);
        }

        public static void Update(ClientAbstract abstrct)
        {
            dtMgr.UpdateAbstract(abstrct);
        }
    }
}
