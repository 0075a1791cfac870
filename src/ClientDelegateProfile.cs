/*
 * Locally stored profile row with username, password and two flags.
 */
namespace JALDANIA.Mobile.Core
{
	public class ClientDelegateProfile : IClientEntity
	{
		/// <summary>
		/// Both flags start false before anything else sets them.
		/// </summary>
		public ClientDelegateProfile ()
		{
			this.IsDelegateProfile = false;
			this.IsVerifed = false;
		}

		public bool IsDelegateProfile { get; set; }
		public bool IsVerifed { get; set; }
		public string Username { get; set; }
		public string Passwd { get; set; }

		[SQLite.PrimaryKeyAttribute] [SQLite.AutoIncrementAttribute]
		public int ID { get; set; }
	}
}
