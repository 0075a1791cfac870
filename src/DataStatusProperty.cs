/*
 * Key-value record, a PropertyKey with a string value, stored under an auto-increment ID key.
 */
namespace JALDANIA.Mobile.Core
{
	public class DataStatusProperty : IClientEntity
	{
		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
		public PropertyKey PropertyKey {get;set;}
		public string PropertyValue {get;set;}

		public DataStatusProperty ()
		{
		}

		public DataStatusProperty (PropertyKey key,string value)
		{
			this.PropertyKey = key;
			this.PropertyValue = value;
		}
	}
}
