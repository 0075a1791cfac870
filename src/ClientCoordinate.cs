/*
 * Coordinate subclass with its own auto-increment ID key, built from raw values or copied from a
 * Coordinate.
 */
using JALDANIA.Mobile.Data.Domain;
namespace JALDANIA.Mobile.Core
{
	public class ClientCoordinate : Coordinate, IClientEntity
	{
		public ClientCoordinate ()
		{
		}

		/// <summary>
		/// Builds a point of the given type with CoordinateId and IdElement set to zero.
		/// </summary>
		public ClientCoordinate(int x,int y,int type)
		{
			CoordinateId = 0;
			IdElement = 0;
			IdType = type;
			X = x;
			Y = y;
		}

		public ClientCoordinate(Coordinate coordinate)
		{
			CoordinateId = coordinate.CoordinateId;
			IdElement = coordinate.IdElement;
			IdType = coordinate.IdType;
			X = coordinate.X;
			Y = coordinate.Y;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
