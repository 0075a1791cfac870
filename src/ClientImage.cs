/*
 * Holds an image's raw bytes and a name under an auto-increment ID key, keeping the passed array
 * reference.
 */
namespace JALDANIA.Mobile.Core
{
	public class ClientImage : IClientEntity
	{
		public byte[] image { get; set;}
		public string name { get; set;}

		public ClientImage ()
		{
		}

		public ClientImage (byte[] image, string name)
		{
			this.image = image;
			this.name = name;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
