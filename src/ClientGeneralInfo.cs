/*
 * Extends GeneralInfo with an auto-incremented local ID for SQLite storage.
 */
using JALDANIA.Mobile.Data.Domain;
namespace JALDANIA.Mobile.Core
{
	public class ClientGeneralInfo : GeneralInfo, IClientEntity
	{
		public ClientGeneralInfo ()
		{
			
		}

		/// <summary>
		/// Takes four fields from info, which must not be null.
		/// </summary>
		public ClientGeneralInfo (GeneralInfo info)
		{
			this.GeneralInfoId = info.GeneralInfoId;
			this.Title = info.Title;
			this.Logo = info.Logo;
			this.Description = info.Description;
		}


		[SQLite.PrimaryKeyAttribute] 
		[SQLite.AutoIncrementAttribute]
		public int ID { get; set; }
	}
}
