/*
 * Holds one presentation tied to a session by SessionId; its timing is kept both as StartTime and
 * EndTime and as the integer Length, and PresAbsno is a separate integer reference.
 */
using System;

namespace JALDANIA.Mobile.Data.Domain
{
    public class Presentation
    {
        public int PresentationId { get; set; }
        public int SessionId { get; set; }
        public string Number { get; set; }
        public string Title { get; set; }
        public string Authors { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Status { get; set; }
        public int Order { get; set; }
        public int Length { get; set; }
        public int PresAbsno { get; set; }
    }
}
