/*
 * TimeSlot copy with an auto-increment ID key, copying start, end, label, sublabel and TimeSlotId.
 */
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
	public class ClientTimeSlot : TimeSlot, IClientEntity
	{
		public ClientTimeSlot ()
		{
		}

		public ClientTimeSlot(TimeSlot timeSlot)
		{
			EndTime = timeSlot.EndTime;
			StartTime = timeSlot.StartTime;
			Label = timeSlot.Label;
			TimeSlotId = timeSlot.TimeSlotId;
			SubLabel = timeSlot.SubLabel;
		}

		[SQLite.PrimaryKey,SQLite.AutoIncrement]
		public int ID {get;set;}
	}
}
