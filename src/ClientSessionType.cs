/*
 * Wraps a domain SessionType as a locally stored row with an auto-increment ID. Each row is made
 * by copying a fetched type or as a placeholder.
 */
using System;

using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
    public class ClientSessionType: SessionType, IClientEntity
    {
        [PrimaryKey, AutoIncrement] //SQL Table: Primary key = SessionTypeTable added for client ID
        public int ID { get; set; }


        public ClientSessionType() : base() { }

        /// <summary>
        /// Placeholder with SessionTypeId 0 and an error Description.
        /// </summary>
        public ClientSessionType(String ex)
        {
            Description = "Error Session type";
            SessionTypeId = 0;
        }
        public ClientSessionType(SessionType sessionType)
        {
            Description = sessionType.Description;
            SessionTypeId = sessionType.SessionTypeId;
        }
    }
}
