/*
 * Holds one programme session: Number, Title and Description as text, separate Date, StartTime and
 * EndTime values, and integer RoomId and TypeId references.
 */
using System;

namespace JALDANIA.Mobile.Data.Domain
{
    public class Session
    {
        public int SessionId { get; set; }
        public string Number { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int RoomId { get; set; }
        public int TypeId { get; set; }
    }
}
