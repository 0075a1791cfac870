/*
 * Static facade passing presentation reads and updates straight to one DataManager held for the
 * class's lifetime.
 */
using System.Collections;
using System.Collections.Generic;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public static class PresentationManager
    {
        private static DataManager dtMgr = new DataManager();

        public static ClientPresentation GetPresentation(int id)
        {
            return dtMgr.getPresentation(id);
        }

        public static IList<ClientPresentation> GetPresentations()
        {
            // Copies the DataManager's sequence into a fresh List, so the caller gets an IList
            // that is separate from that source.
            return new List<ClientPresentation>(dtMgr.GetAllPresentation());
        }

        public static void Update(ClientPresentation presentation)
        {
            dtMgr.UpdatePresentation(presentation);
        }
    }
    }
