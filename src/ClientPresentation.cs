/*
 * Wraps a domain Presentation as a locally stored row with its own auto-increment ID and bookmark
 * flag. Each row is built either by copying a fetched Presentation or as a placeholder filled with
 * Error values.
 */
using System;

using JALDANIA.Mobile.Data.Domain;
using SQLite;

namespace JALDANIA.Mobile.Core
{
    public class ClientPresentation : Presentation, IClientEntity
    {
        private bool bookmarked; //Controls when a presentation it is bookmarked
        [PrimaryKey, AutoIncrement] //SQL Table: Primary key = PresentationTable added for client ID
        public int ID { get; set; }

        public bool isBookmarked
        {
            get { return bookmarked; }
            set { bookmarked = value; }
        }

        public ClientPresentation() : base() { }

        /// <summary>
        /// Placeholder: the text fields read Error and the ids and counters are 0. Both times are
        /// midnight of today, so start and end are equal.
        /// </summary>
        public ClientPresentation(String erroe)
        {
            Number = "Error";
            PresentationId = 0;
            SessionId = 0;
            Title = "Error";
            Authors = "Error";
            EndTime = DateTime.Today;
            StartTime = DateTime.Today;
            Status = 0;
            Order = 0;
            Length = 0;
            PresAbsno = 0;
        }
        /// <summary>
        /// Copies the eleven domain fields; ID and isBookmarked keep their defaults of 0 and false.
        /// </summary>
        public ClientPresentation(Presentation presentation)
        {
            Number = presentation.Number;
            PresentationId = presentation.PresentationId;
            SessionId = presentation.SessionId;
            Title = presentation.Title;
            Authors = presentation.Authors;
            EndTime = presentation.EndTime;
            StartTime = presentation.StartTime;
            Status = presentation.Status;
            Order = presentation.Order;
            Length = presentation.Length;
            PresAbsno = presentation.PresAbsno;
        }
    }
}
