/*
 * Holds one static DataManager created when the type initializes.
 */
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
	public class XmppMessageManager
	{
		static DataManager dtMgr = new DataManager ();

		public XmppMessageManager ()
		{
		}
	}
}
