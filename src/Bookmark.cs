/*
 * Plain data holder pairing a string Id with user, session and abstract identifiers.
 */
namespace JALDANIA.Mobile.Core
{
	public class Bookmark
	{
		public string Id { get; set; }

		public int UserId { get; set; }

		public int SessionId { get; set; }

		public int AbstractId { get; set; }

		public Bookmark ()
		{
		}
	}
}
