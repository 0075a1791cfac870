/*
 * Stores the client-side lists in SQLite through sqlite-net: the first DataManager built opens the
 * shared connection, ManageDatabase creates the tables, and the typed public methods hand each
 * list kind to a few private generic helpers or run small queries of their own. Every method uses
 * the static connection without a null check, so a DataManager must be constructed before anything
 * else is called. Reads return lists that are materialized inside the lock. Writes either insert
 * rows, update a row by primary key, or empty a whole table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;

namespace JALDANIA.Mobile.Core.DataAccessLayer
{
    /// <summary>
    /// Data layer over sqlite-net. Every instance shares one connection to one database file in the
    /// personal folder, and every call runs under one lock.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Guards both the one-time creation of the connection and every later use of it, so
        /// threads never use the connection at the same moment.
        /// </summary>
        static object locker = new object();
        /// <summary>
        /// Null until the first constructor runs; after that, every instance and every method uses
        /// this one connection.
        /// </summary>
        static SQLiteConnection db;

        public DataManager()
        {
            lock (locker)
            {
                // Checked inside the lock, so two threads constructing at once still open only one
                // connection.
                if (db == null)
                {
                    // SpecialFolderOption.Create makes the folder if it is absent; the manager
                    // tests open the same file under their home's Documents folder.
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
                    // sqlite-net opens the file read-write and creates it if it is missing, so the
                    // first run starts with an empty database.
                    db = new SQLiteConnection(Path.Combine(folder, "JaldaniaMobile.db3"));
                }
            }
        }

        /// <summary>
        /// CreateTable creates a table only when it does not exist and adds new columns to an
        /// existing one, so calling this on every start keeps the stored rows.
        /// </summary>
        public void ManageDatabase()
        {
            lock (locker)
            {
                db.CreateTable<ClientRoom>();
                db.CreateTable<ClientSession>();
                db.CreateTable<ClientSessionType>();
                db.CreateTable<ClientPresentation>();
                db.CreateTable<ClientAbstract>();
                db.CreateTable<ClientPeople>();
                db.CreateTable<ClientLinkedPeople>();
                db.CreateTable<ClientExhibitor>();
                db.CreateTable<ClientExhibition>();
                db.CreateTable<ClientRoadmap>();
                db.CreateTable<ClientRoadmapSession>();
                db.CreateTable<ClientAffiliatedEvent>();
                db.CreateTable<ClientTimeSlot>();
                db.CreateTable<ClientFloorPLan>();
                db.CreateTable<ClientCoordinate>();
                db.CreateTable<ClientImage>();
                db.CreateTable<ClientNews>();
                db.CreateTable<ClientBookmark>();
                db.CreateTable<DataStatusProperty>();
            }
        }

        IList<T> GetAll<T>() where T : IClientEntity, new()
        {
            lock (locker)
            {
                // ToList runs the query while the lock is held; returning the lazy table query
                // instead would let the read run later, outside the lock.
                return db.Table<T>().ToList();
            }
        }

        T Get<T>(int id) where T : IClientEntity, new()
        {
            lock (locker)
            {
                // Find looks the row up by primary key and gives null when there is none, unlike
                // sqlite-net's Get, which throws.
                return db.Find<T>(id);
            }
        }

        void SaveAll<T>(IEnumerable<T> items) where T : IClientEntity
        {
            lock (locker)
            {
                // sqlite-net's InsertAll wraps the rows in one transaction, so a failing row
                // leaves none of the list inserted; it never replaces existing rows.
                db.InsertAll(items);
            }
        }

        void Save(IClientEntity item)
        {
            lock (locker)
            {
                // When the type's key is auto-increment, sqlite-net's Insert writes the new row id
                // back into the object.
                db.Insert(item);
            }
        }

        void Update(IClientEntity item)
        {
            lock (locker)
            {
                // Update matches the row by the item's primary key and changes nothing when no row
                // has that key; the returned row count is dropped.
                db.Update(item);
            }
        }

        void DeleteAll<T>() where T : IClientEntity
        {
            lock (locker)
            {
                // Removes every row but keeps the table and its schema.
                db.DeleteAll<T>();
            }
        }

        public IList<ClientRoom> GetAllRooms() { return GetAll<ClientRoom>(); }
        /// <summary>
        /// Saving only inserts and leaves the rows already in the table untouched.
        /// </summary>
        public void SaveRooms(IList<ClientRoom> items) { SaveAll(items); }
        public void DeleteRooms() { DeleteAll<ClientRoom>(); }

        public IList<ClientSession> GetAllSessions() { return GetAll<ClientSession>(); }
        public ClientSession GetSession(int id) { return Get<ClientSession>(id); }
        public void SaveSessions(IList<ClientSession> items) { SaveAll(items); }
        public void UpdateSession(ClientSession item) { Update(item); }
        public void DeleteSessions() { DeleteAll<ClientSession>(); }

        public IList<ClientSessionType> GetAllSessionType() { return GetAll<ClientSessionType>(); }
        public void SaveSessionsTypes(IList<ClientSessionType> items) { SaveAll(items); }
        public void DeleteSessionType() { DeleteAll<ClientSessionType>(); }

        public IList<ClientPresentation> GetAllPresentation() { return GetAll<ClientPresentation>(); }
        /// <summary>
        /// Gives null for an id that has no row, as Find does.
        /// </summary>
        public ClientPresentation getPresentation(int id) { return Get<ClientPresentation>(id); }
        public void SavePresentations(IList<ClientPresentation> items) { SaveAll(items); }
        public void UpdatePresentation(ClientPresentation item) { Update(item); }
        public void DeletePresentations() { DeleteAll<ClientPresentation>(); }

        public IList<ClientAbstract> GetAllAbstracts() { return GetAll<ClientAbstract>(); }
        public ClientAbstract GetAbstract(int id) { return Get<ClientAbstract>(id); }
        public void SaveAbstracts(IList<ClientAbstract> items) { SaveAll(items); }
        public void UpdateAbstract(ClientAbstract item) { Update(item); }
        public void DeleteAbstract() { DeleteAll<ClientAbstract>(); }

        /// <summary>
        /// A presentation's PresAbsno is its abstract's AbstractId.
        /// </summary>
        public ClientAbstract GetAbstractByAbsno(int presAbsno)
        {
            lock (locker)
            {
                // sqlite-net turns the Where into SQL; when no abstract has that id, the result is
                // null.
                return db.Table<ClientAbstract>().Where(a => a.AbstractId == presAbsno).FirstOrDefault();
            }
        }

        /// <summary>
        /// Unlike DeleteAbstract, dropping and recreating also rebuilds the table from the current
        /// ClientAbstract shape; both steps run under one lock, so no other call runs between them.
        /// </summary>
        public void RecreateAbstractTable()
        {
            lock (locker)
            {
                db.DropTable<ClientAbstract>();
                db.CreateTable<ClientAbstract>();
            }
        }

        public IList<ClientPeople> GetAllPeople() { return GetAll<ClientPeople>(); }
        public void SavePeoples(IList<ClientPeople> items) { SaveAll(items); }
        public void DeletePeople() { DeleteAll<ClientPeople>(); }

        public IList<ClientLinkedPeople> GetAllLinkedPeople() { return GetAll<ClientLinkedPeople>(); }
        public void SaveLinkPeoples(IList<ClientLinkedPeople> items) { SaveAll(items); }
        public void DeleteLinkedPeople() { DeleteAll<ClientLinkedPeople>(); }

        public IList<ClientExhibitor> GetAllExhibitor() { return GetAll<ClientExhibitor>(); }
        public ClientExhibitor getExhibitor(int id) { return Get<ClientExhibitor>(id); }
        public void SaveExhibitors(IList<ClientExhibitor> items) { SaveAll(items); }
        public void UpdateExhibitor(ClientExhibitor item) { Update(item); }
        public void DeleteExhibitors() { DeleteAll<ClientExhibitor>(); }

        public IList<ClientExhibition> GetAllExhibition() { return GetAll<ClientExhibition>(); }
        public void SaveExhibitions(IList<ClientExhibition> items) { SaveAll(items); }
        public void DeleteExhibition() { DeleteAll<ClientExhibition>(); }

        public IList<ClientRoadmap> GetAllRoadmap() { return GetAll<ClientRoadmap>(); }
        public void SaveRoadmaps(IList<ClientRoadmap> items) { SaveAll(items); }
        public void DeleteRoadmap() { DeleteAll<ClientRoadmap>(); }

        public IList<ClientRoadmapSession> GetAllRoadmapSession() { return GetAll<ClientRoadmapSession>(); }
        public void SaveRoadmapSessions(IList<ClientRoadmapSession> items) { SaveAll(items); }
        public void DeleteRoadmapSession() { DeleteAll<ClientRoadmapSession>(); }

        public IList<ClientAffiliatedEvent> GetAllEvents() { return GetAll<ClientAffiliatedEvent>(); }
        public void SaveEvents(IList<ClientAffiliatedEvent> items) { SaveAll(items); }
        public void DeleteEvents() { DeleteAll<ClientAffiliatedEvent>(); }

        public IList<ClientTimeSlot> GetAllTimeSlots() { return GetAll<ClientTimeSlot>(); }
        public void SaveTimeSlots(IList<ClientTimeSlot> items) { SaveAll(items); }
        public void DeleteTimeSlots() { DeleteAll<ClientTimeSlot>(); }

        public IList<ClientFloorPLan> GetAllFloorPlan() { return GetAll<ClientFloorPLan>(); }
        public void SaveFloorPlans(IList<ClientFloorPLan> items) { SaveAll(items); }
        public void DeleteAllFloorPlan() { DeleteAll<ClientFloorPLan>(); }

        public IList<ClientCoordinate> GetAllCoordinate() { return GetAll<ClientCoordinate>(); }
        public void SaveCoordinates(IList<ClientCoordinate> items) { SaveAll(items); }
        public void DeleteAllCoordinate() { DeleteAll<ClientCoordinate>(); }

        public IList<ClientImage> GetAllImage() { return GetAll<ClientImage>(); }
        /// <summary>
        /// Stores one image row per call, so several calls leave several images, and Program sums
        /// all of them.
        /// </summary>
        public void SaveImage(ClientImage item) { Save(item); }
        public void DeleteImage() { DeleteAll<ClientImage>(); }

        /// <summary>
        /// News rows are only written back here; the tests insert them through their own connection
        /// first.
        /// </summary>
        public void UpdateNews(ClientNews item) { Update(item); }

        public DataStatusProperty getPropertyByKey(PropertyKey key)
        {
            lock (locker)
            {
                // Null when no property has been saved under that key; SaveProperty then adds one,
                // since UpdateProperty only changes an existing row.
                return db.Table<DataStatusProperty>().Where(p => p.PropertyKey == key).FirstOrDefault();
            }
        }

        public void SaveProperty(DataStatusProperty property) { Save(property); }
        public void UpdateProperty(DataStatusProperty property) { Update(property); }

        /// <summary>
        /// The stored bookmark of the same type and item, or null.
        /// </summary>
        public ClientBookmark SearchBookmark(ClientBookmark item)
        {
            lock (locker)
            {
                // Both fields must match: an Exhibitor bookmark for id 601 is not found by a
                // Session search for 601.
                return db.Table<ClientBookmark>().Where(b => b.BookmarkType == item.BookmarkType && b.BookmarkId == item.BookmarkId).FirstOrDefault();
            }
        }

        public IList<ClientBookmark> GetAllClientBookmark() { return GetAll<ClientBookmark>(); }
        /// <summary>
        /// Inserts without any lookup, so a bookmark is stored only once only if the caller checks
        /// SearchBookmark first.
        /// </summary>
        public void AddBookmark(ClientBookmark item) { Save(item); }

        public void RemoveBookmark(ClientBookmark item)
        {
            lock (locker)
            {
                // Delete compares only the primary key, so the item must carry the stored row's
                // key, such as an object returned by SearchBookmark; an object with a key that no
                // row has deletes nothing.
                db.Delete(item);
            }
        }
    }
}
