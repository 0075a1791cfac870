/*
 * Static facade over one DataManager, built in the static constructor, for news updates and
 * bookmarks. Each bookmark method first asks SearchBookmark for a stored match. Adding therefore
 * skips duplicates, and removing deletes the stored match rather than the instance passed in.
 */
using System.Collections.Generic;
using JALDANIA.Mobile.Data.Domain;
using JALDANIA.Mobile.Core.DataAccessLayer;
namespace JALDANIA.Mobile.Core
{
    public static class UpdateManager
    {
        static DataManager dtMgr;
        static UpdateManager()
        {
            dtMgr = new DataManager();
        }
        public static void UpdateNews(ClientNews item)
        {
            dtMgr.UpdateNews(item);
        }

        public static void AddBookmark(ClientBookmark item){
            // A null result means no matching bookmark exists yet.
            if (dtMgr.SearchBookmark (item) == null) {
                dtMgr.AddBookmark (item);
            }
        }

        public static void RemoveBookmark(ClientBookmark item){
            // The removal is skipped when nothing matches.
            ClientBookmark reItem = dtMgr.SearchBookmark (item);
            if (reItem!= null) {
                dtMgr.RemoveBookmark (reItem);
            }
        }


        public static bool IsBookmarked(ClientBookmark item){
            return dtMgr.SearchBookmark (item) != null;
        }

        public static IList<ClientBookmark> GetAllBookmark(){
            // Copies the results into a new List, so callers can change it without altering the
            // sequence DataManager returned.
            return new List<ClientBookmark>(dtMgr.GetAllClientBookmark ());
        }

    }
}
