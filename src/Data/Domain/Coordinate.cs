/*
 * Holds one integer X, Y point, tied to an element by IdElement and IdType.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Coordinate
    {
        public int CoordinateId { get; set; }
        public int IdElement { get; set; }
        public int IdType { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }
}
