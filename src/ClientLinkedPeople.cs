using SQLite;
using JALDANIA.Mobile.Data.Domain;

namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Extends class LinkedPeople adding new attributes related to the client use
    /// </summary>
    public class ClientLinkedPeople : LinkedPeople, IClientEntity
    {
        /// <summary>
        /// Backing store for ID. It holds the local key, separate from LinkedPeopleId.
        /// </summary>
        private int id;
        /// <summary>
        /// ClientLinkedPeople Constructor.
        /// </summary>
        public ClientLinkedPeople()
        { 
        }

        /// <summary>
        /// ClientLinkedPeople Constructor from a normal linkedPeople object.
        /// </summary>
        /// <param name="linkedPeople">normal linkedPeople.</param>
        public ClientLinkedPeople(LinkedPeople linkedPeople)
        {
            // Copies every LinkedPeople field, including the SessionId and PeopleId that link a
            // person to a session. ID is left at its default because it belongs to the local
            // table, not to the source record.
            this.ConfirmationId = linkedPeople.ConfirmationId;
            this.LinkedPeopleId = linkedPeople.LinkedPeopleId;
            this.Order = linkedPeople.Order;
            this.PeopleDescriptionId = linkedPeople.PeopleDescriptionId;
            this.PresentationId = linkedPeople.PresentationId;
            this.SessionId = linkedPeople.SessionId;
            this.PeopleId = linkedPeople.PeopleId;
            this.Status = linkedPeople.Status;
            this.SystemId = linkedPeople.SystemId;
            this.TypeId = linkedPeople.TypeId;
        }



        /// <summary>
        /// Gets and sets the ID of the linkedPeople. This ID is at the local dataBase.
        /// </summary>
        ///<value>The ID.</value>
        [AutoIncrement, PrimaryKey]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
    }
}
