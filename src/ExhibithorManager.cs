/*
 * Static pass-through that saves an exhibitor through one DataManager shared by every call.
 */
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
	public class ExhibithorManager
	{
		static DataManager dtMgr;

		static ExhibithorManager()
		{
			dtMgr = new DataManager ();
		}

		public static void UpdateExhibition(ClientExhibitor exhibitor){
			dtMgr.UpdateExhibitor (exhibitor);
		}
	
	}
}
