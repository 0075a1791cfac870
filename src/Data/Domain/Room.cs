/*
 * Holds one room's names and its integer capacity, location, map and RoomOrder values, which read
 * 0 when unset.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Room
    {
        public int RoomId { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public int Capacity { get; set; }
        public int LocationId { get; set; }
        public int MapId { get; set; }
        public int RoomOrder { get; set; }
    }
}
