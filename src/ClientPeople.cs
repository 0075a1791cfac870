using SQLite;
using JALDANIA.Mobile.Data.Domain;
namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Extends class People adding new attributes related to the client use
    /// </summary>
    public class ClientPeople : People, IClientEntity
    {
        /// <summary>
        /// Backing store for ID, the local database key.
        /// </summary>
        private int id;

        /// <summary>
        /// ClientPeople Constructor.
        /// </summary>
   
        public ClientPeople()
        { 

        }
        /// <summary>
        /// ClientPeople Constructor from a normal people object.
        /// </summary>
        /// <param name="people">normal people object</param>
        public ClientPeople(People people)
        {
            // Copies only the People fields. ID is not set here, so it stays at its default and is
            // kept apart from PeopleId, which comes from the source object.
            this.FirstName = people.FirstName;
            this.LastName = people.LastName;
            this.CountryId = people.CountryId;
            this.PeopleId = people.PeopleId;
            this.Status = people.Status;
            this.SystemId = people.SystemId;
        }

        /// <summary>
        /// Gets and sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [AutoIncrement, PrimaryKey]
        public int ID
        {
            get{ return this.id; }
            set{ this.id = value; }
        }
   
    }
}
