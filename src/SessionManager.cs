/*
 * Exposes session reads, updates and deletion as static calls that all forward to one DataManager,
 * which the static constructor creates once and every caller then shares.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Core.DataAccessLayer;
using JALDANIA.Mobile.Data.Domain.Collection;
namespace JALDANIA.Mobile.Core
{
    public static class SessionManager
    {
        static DataManager dtMgr;
        static SessionManager()
        {
            dtMgr = new DataManager();
        }
        public static ClientSession GetSession(int id)
        {
            return dtMgr.GetSession(id);
        }
        public static IList<ClientSession> GetSessions()
        {
            // Copies the sessions into a new list, so adding or removing items does not touch the
            // source, while the session objects themselves stay shared.
            return new List<ClientSession>(dtMgr.GetAllSessions());
        }
        public static void DeleteSessions()
        {
            dtMgr.DeleteSessions();
        }
        public static void UpdateSession(ClientSession session)
        {
            dtMgr.UpdateSession(session);
        }
    }
}
