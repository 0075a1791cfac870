/*
 * Wraps a domain Room as a locally stored row with an auto-increment ID. Each row is built by
 * copying a fetched Room or as an Unknow Room placeholder.
 */
using System;


using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
    public class ClientRoom: Room, IClientEntity
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public ClientRoom() : base() { }

        /// <summary>
        /// Placeholder room: MapId is set to 1, while Capacity, LocationId, RoomId and RoomOrder
        /// are 0.
        /// </summary>
        public ClientRoom(String ex)
        {
            Capacity = 0;
            LocationId = 0;
            MapId = 1;
            Name = "Unknow Room";
            RoomId = 0;
            ShortName = "Unknow Room";
            RoomOrder = 0;
        }

        public ClientRoom(Room room)
        {
            Capacity = room.Capacity;
            LocationId = room.LocationId;
            MapId = room.MapId;
            Name = room.Name;
            RoomId = room.RoomId;
            ShortName = room.ShortName;
            RoomOrder = room.RoomOrder;
        }
    }
}
