/*
 * Pairs an optional day with a list of ClientSession items, both stored as given.
 */
using System;
using System.Collections.Generic;

namespace JALDANIA.Mobile.Core
{
	public class ClientSessionDate
	{
		public DateTime? _day { set; get; }

		public IList<ClientSession> _sessions {
			set;
			get;
		}

		public ClientSessionDate (DateTime? day, IList<ClientSession> sessions)
		{
			this._day = day;
			this._sessions = sessions;
		}
	}
}
