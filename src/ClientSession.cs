using SQLite;
using JALDANIA.Mobile.Data;
using JALDANIA.Mobile.Data.Domain;
using System;

namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Extends class Session adding new attributes related to the client use
    /// </summary>
    public class ClientSession : Session, IClientEntity
    {
        private Boolean bookmark;
        private Boolean webBookmark;

        /// <summary>
        /// Session Constructor.
        /// </summary>
        public ClientSession()
        { 
        }
        /// <summary>
        /// Builds a placeholder session that carries an error message in Description instead of
        /// conference data. All ids are 0, Number is "000000", and Date, StartTime and EndTime are
        /// all today at midnight, so the session has zero length. Both bookmark flags keep their
        /// default false.
        /// </summary>
        public ClientSession(string error)
        { 
            this.Date = DateTime.Today;
            this.Description = error;
            this.EndTime = DateTime.Today;
            this.Number = "000000";
            this.RoomId = 0;
            this.SessionId = 0;
            this.StartTime = DateTime.Today;
            this.Title = "Error System Session";
            this.TypeId = 0;
        }
        /// <summary>
        /// Session Constructor from a normal session object.
        /// </summary>
        /// <param name="ses">normal session</param>
        public ClientSession(Session ses)
        {
            this.Date = ses.Date;
            this.Description = ses.Description;
            this.EndTime = ses.EndTime;
            this.Number = ses.Number;
            this.RoomId = ses.RoomId;
            this.SessionId = ses.SessionId;
            this.StartTime = ses.StartTime;
            this.Title = ses.Title;
            this.TypeId = ses.TypeId;
            // Session has no bookmark state, so a converted session always starts unbookmarked
            // both locally and on the web. ID is not copied.
            this.isBookmarked = false;
            this.isWebBookmarked = false;
        }


        //GETTERS AND SETTERS
        /// <summary>
        /// Gets and sets the bookmarked value of session
        /// </summary>
        /// <value><c>true</c> if bookmarked; otherwise, <c>false</c>.</value>
        public Boolean isBookmarked 
        { 
            get { return this.bookmark; } 
            set { this.bookmark = value; }
        }
        /// <summary>
        /// Gets and sets the bookmarked value of session in the web
        /// </summary>
        /// <value><c>true</c> if is web bookmarked; otherwise, <c>false</c>.</value>
        public Boolean isWebBookmarked
        { 
            get { return this.webBookmark; } 
            set { this.webBookmark = value; }
        }

        /// <summary>
        /// Gets and sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

    }
}
