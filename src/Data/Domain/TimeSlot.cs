/*
 * Holds one labelled time slot: Label and SubLabel text with StartTime and EndTime.
 */
using System;

namespace JALDANIA.Mobile.Data.Domain
{
    public class TimeSlot
    {
        public int TimeSlotId { get; set; }
        public string Label { get; set; }
        public string SubLabel { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
