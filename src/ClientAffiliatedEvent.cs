/*
 * Local, storable copy of an AffiliatedEvent with an auto-increment ID key, whose schedule XML is
 * turned into display lines when copied.
 */
using System;
using JALDANIA.Mobile.Data.Domain;
using System.Xml.Linq;
using System.Linq;

namespace JALDANIA.Mobile.Core
{
	public class ClientAffiliatedEvent : AffiliatedEvent, IClientEntity
	{
		public ClientAffiliatedEvent ()
		{
		}

		/// <summary>
		/// Copies the event field by field, but EventSchedulesXml ends up holding formatted text
		/// rather than XML.
		/// </summary>
		public ClientAffiliatedEvent (AffiliatedEvent evt)
		{
			EventId = evt.EventId;
			Name = evt.Name;
			EventDescription = evt.EventDescription;
			EventLocationCity = evt.EventLocationCity;
			EventLocationCountry = evt.EventLocationCountry;

			EventSchedulesXml = "";
			try
			{
				var res = XElement.Parse(evt.EventSchedulesXml).Elements ("Schedule");
				foreach (XElement schedule in res)
				{
					DateTime from = DateTime.Parse (schedule.Element ("From").Value);
					DateTime to = DateTime.Parse (schedule.Element ("To").Value);
					string line = string.Empty;
					// Only schedules that start and end on the same day produce text, e.g. From
					// 09:00 To 17:30 gives "09:00 - 17:30, " plus the day as dd.MM.yyyy; other
					// schedules add just a break.
					if (DateTime.Compare (from.Date, to.Date) == 0) {
						line = from.ToString ("HH:mm") + " - " + to.ToString ("HH:mm");
						line = line + ", " + from.Date.ToString ("dd.MM.yyyy");
					}
					EventSchedulesXml += line + "<br />";
				}
			}
			catch
			{
				// Any parse failure, such as null XML or a missing From or To element, also throws
				// away lines already built.
				EventSchedulesXml = "";

			}
			EventTargetAudience = evt.EventTargetAudience;
			EventType = evt.EventType;
			ProfileOrganisation = evt.ProfileOrganisation;
			EventScheduleFirstDay = evt.EventScheduleFirstDay;
			EventWebSite = evt.EventWebSite;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
