/*
 * Holds one affiliated event's details as settable properties, mostly text; EventScheduleFirstDay
 * is a DateTime that reads DateTime.MinValue until it is set.
 */
using System;

namespace JALDANIA.Mobile.Data.Domain
{
    public class AffiliatedEvent
    {
        public int EventId { get; set; }
        public string Name { get; set; }
        public string EventDescription { get; set; }
        public string EventLocationCity { get; set; }
        public string EventLocationCountry { get; set; }
        public string EventSchedulesXml { get; set; }
        public string EventTargetAudience { get; set; }
        public string EventType { get; set; }
        public string ProfileOrganisation { get; set; }
        public DateTime EventScheduleFirstDay { get; set; }
        public string EventWebSite { get; set; }
    }
}
