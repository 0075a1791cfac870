/*
 * FloorPlan copy with its own auto-increment ID key, copying file path, map ID and name.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientFloorPLan : FloorPlan, IClientEntity
	{
		public ClientFloorPLan ()
		{
		}

		public ClientFloorPLan(FloorPlan plan)
		{	
			FilePath = plan.FilePath;
			MapId = plan.MapId;
			Name = plan.Name;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
