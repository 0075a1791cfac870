/*
 * Refreshes the app's conference data (rooms, sessions, people, exhibitors, floor plans and other
 * lists). Each collection comes either from a stream, read by the asset consumer, or from the web
 * service consumer. Each public Update method picks one of these sources and hands the collection
 * to a private Mount method, which converts every item to its client type, deletes the matching
 * local table through the data manager, saves the new list and then publishes it on the shared
 * ClientDataContext instance. Every Update method and every static method takes the same static
 * lock, so these operations run one at a time in the process, and on a caught failure the
 * in-memory list for that kind is set to empty. A stored day-of-year property is read to report
 * whether a refresh is due and is written to record one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using JALDANIA.Mobile.Data.Domain;
using JALDANIA.Mobile.Data.Domain.Collection;


namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Every field is static and there is no per-instance state, so separate instances share the
    /// same data manager, consumers and lock, and two instances calling Update methods at once
    /// still run one after the other.
    /// </summary>
    public class UpdateControler
    {
        /// <summary>
        /// A single lock for the whole class; while one thread waits on a slow web call or download
        /// inside it, every other update, bookmark sync and day check waits too.
        /// </summary>
        static object locker = new object();

        /// <summary>
        /// Local storage shared by all methods; the Mount methods and the static bookmark, image
        /// and property methods all go through it, and the lock keeps them from using it
        /// concurrently.
        /// </summary>
        static JALDANIA.Mobile.Core.DataAccessLayer.DataManager dtMgr = new DataAccessLayer.DataManager();
        /// <summary>
        /// Used by the parameterless Update overloads; the static bookmark and client-id methods
        /// create their own local consumer instead of using this field.
        /// </summary>
        static JaldaniaMobileWebserviceConsumer wsConsumer = new JaldaniaMobileWebserviceConsumer();
        /// <summary>
        /// Deserializes a typed collection from a stream for the Stream overloads, which then
        /// follow the same mount path as the web-service overloads.
        /// </summary>
        static JaldaniaMobileAssetConsumer assetConsumer = new JaldaniaMobileAssetConsumer();
        
        /// <summary>
        /// The Stream overloads all follow this shape: deserialize with the asset consumer, mount,
        /// and on any exception, whether from reading the stream or from the delete and save inside
        /// the mount, publish an empty list.
        /// </summary>
        public void UpdateRoom(Stream stream)
        {
            lock(locker){
            try
            {
                MountRoomData(assetConsumer.consume<RoomCollection>(stream));
            }
            catch (Exception)
            {
                // Only the in-memory list is reset here; the local table keeps whatever state the
                // mount reached before the exception.
                Context.ClientDataContext.Instance.Rooms = new List<ClientRoom>();
            }
        }
        }

        /// <summary>
        /// Same flow for affiliated events, published to the context's AffiliatedEvent property.
        /// </summary>
        public void UpdateAffiliatedEvent(Stream stream)
        {
            lock(locker){
            try
            {
                MountAffiliatedEventData(assetConsumer.consume<AffiliatedEventCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.AffiliatedEvent = new List<ClientAffiliatedEvent>();
            }
        }
        }

        /// <summary>
        /// Mounting sessions carries over bookmarks already stored locally; see MountSessionData.
        /// </summary>
        public void UpdateSession(Stream stream)
        {
            lock(locker){
            try
            {
                MountSessionData(assetConsumer.consume<SessionCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Sessions = new List<ClientSession>();
            }
        }
        }

        /// <summary>
        /// Same flow for session types; their table is cleared with DeleteSessionType before
        /// saving.
        /// </summary>
        public void UpdateSessionsTypes(Stream stream)
        {
            lock(locker){
            try
            {
                MountSessionTypeData(assetConsumer.consume<SessionTypeCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.SessionsTypes = new List<ClientSessionType>();
            }
        }
        }

        public void UpdatePresentation(Stream stream)
        {
            lock(locker){
            try
            {
                MountPresentationsData(assetConsumer.consume<PresentationCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Presentations = new List<ClientPresentation>();
            }
        }
        }

        /// <summary>
        /// Mounting abstracts carries over stored bookmarks and recreates the abstract table; see
        /// MountAbstractData.
        /// </summary>
        public void UpdateAbstracts(Stream stream)
        {
            lock(locker){
            try
            {
                MountAbstractData(assetConsumer.consume<AbstractCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Abstracts = new List<ClientAbstract>();
            }
        }
        }

        /// <summary>
        /// Unlike the other Stream overloads, this one catches only WebServiceNotWorkingException;
        /// any other exception from reading or mounting propagates to the caller, and the lock is
        /// released as the lock block exits.
        /// </summary>
        public void UpdatePeoples(Stream stream)
        {
            lock(locker){
            try
            {
                MountPeopleData(assetConsumer.consume<PeopleCollection>(stream));
            }
            catch (WebServiceNotWorkingException)
            {
                Context.ClientDataContext.Instance.People = new List<ClientPeople>();
            }
        }
        }


        /// <summary>
        /// Same flow for linked people, kept in a table separate from the people list.
        /// </summary>
        public void UpdateLinkedPeoples(Stream stream)
        {
            lock(locker){
            try
            {
                MountLinkedPeopleData(assetConsumer.consume<LinkedPeopleCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.LinkedPeople = new List<ClientLinkedPeople>();
            }
        }
        }

        public void UpdateExhibitors(Stream stream)
        {
            lock(locker){
            try
            {
                MountExhibitorData(assetConsumer.consume<ExhibitorCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Exhibitors = new List<ClientExhibitor>();
            }
        }
        }


        public void UpdateExhibition(Stream stream)
        {
            lock(locker){
            try
            {
                MountExhibitionData(assetConsumer.consume<ExhibitionCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Exhibitions = new List<ClientExhibition>();
            }
        }
        }

        /// <summary>
        /// Roadmap and roadmap-session data are refreshed by separate calls, each replacing only
        /// its own table.
        /// </summary>
        public void UpdateRoadmap(Stream stream)
        {
            lock(locker){
            try
            {
                MountRoadmapData(assetConsumer.consume<RoadmapCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Roadmap = new List<ClientRoadmap>();
            }
        }
        }


        public void UpdateRoadmapSession(Stream stream)
        {
            lock(locker){
            try
            {
                MountRoadmapSessionData(assetConsumer.consume<RoadmapSessionCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.RoadmapSession = new List<ClientRoadmapSession>();
            }
        }
        }


        public void UpdateTimeSlot(Stream stream)
        {
            lock(locker){
            try
            {
                MountTimeSlotData(assetConsumer.consume<TimeSlotCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.TimeSlots = new List<ClientTimeSlot>();
            }
        }
        }


        /// <summary>
        /// Floor plan data only; the floor plan image is downloaded separately by
        /// UpdateExhibitionMap.
        /// </summary>
        public void UpdateFloorPlanData(Stream stream)
        {
            lock(locker){
            try
            {
                MountFloorPlanData(assetConsumer.consume<FloorPlanCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.FloorPlans = new List<ClientFloorPLan>();
            }
        }
        }

        public void UpdateCoordinate(Stream stream)
        {
            lock(locker){
            try
            {
                MountCoordinateData(assetConsumer.consume<CoordinateCollection>(stream));
            }
            catch (Exception)
            {
                Context.ClientDataContext.Instance.Coordinates = new List<ClientCoordinate>();
            }
        }
        }

          /// <summary>
          /// The web-service overloads all follow this shape: fetch with wsConsumer, mount, and
          /// catch only WebServiceNotWorkingException. Any other exception, including one thrown by
          /// the data manager during the mount, propagates to the caller.
          /// </summary>
          public void UpdateSession()
        {
              lock(locker){
              try
              {
                  MountSessionData(wsConsumer.consumeSession());
              }
              catch (WebServiceNotWorkingException)
              {

                  // An unreachable service leaves the context with no sessions even if the local
                  // table still holds the previous rows.
                  Context.ClientDataContext.Instance.Sessions = new List<ClientSession>();
              }
          }
        }

          public void UpdateSessionsTypes()
          {
              lock(locker){
              try
              {
                  MountSessionTypeData(wsConsumer.consumeSessionTypes());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.SessionsTypes = new List<ClientSessionType>();
              }
          }
        }

          /// <summary>
          /// Same flow for affiliated events from the web service.
          /// </summary>
          public void UpdateAffiliatedEvent()
          {
              lock(locker){
              try
              {
                  MountAffiliatedEventData(wsConsumer.consumeAffiliatedEvent());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.AffiliatedEvent = new List<ClientAffiliatedEvent>();
              }
              
          }
        }

          public void UpdateRoom()
          {
              lock(locker){
              try
              {
                  MountRoomData(wsConsumer.consumeRooms());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.Rooms = new List<ClientRoom>();
                  
              }
          }
        }

          public void UpdatePresentation()
          {
              lock(locker){
              try
              {
                  MountPresentationsData(wsConsumer.consumePresentations());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.Presentations = new List<ClientPresentation>();

              }
          }
        }

          public void UpdateAbstracts()
          {
              lock(locker){
              try
              {
                  MountAbstractData(wsConsumer.consumeAbstract());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.Abstracts = new List<ClientAbstract>();

              }
          }
        }

          /// <summary>
          /// Same flow for people from the web service; here the catch matches the Stream
          /// overload's narrower catch.
          /// </summary>
          public void UpdatePeoples()
          {
              lock(locker){
              try
              {
                  MountPeopleData(wsConsumer.consumePeople());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.People = new List<ClientPeople>();

              }
          }
        }
          

          public void UpdateLinkedPeoples()
          {
              lock(locker){
              try
              {
                  MountLinkedPeopleData(wsConsumer.consumeLinkedPeople());
              }
              catch (WebServiceNotWorkingException)
              {
                  Context.ClientDataContext.Instance.LinkedPeople = new List<ClientLinkedPeople>();
              }
          }
        }

          public void UpdateExhibitors()
          {
              lock(locker){
              try
              {
                  MountExhibitorData(wsConsumer.consumeExhibitor());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.Exhibitors = new List<ClientExhibitor>();
              }
          }
        }


          public void UpdateExhibition()
          {
              lock(locker){
              try
              {
                  MountExhibitionData(wsConsumer.consumeExhibition());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.Exhibitions = new List<ClientExhibition>();
              }
          }
        }

          /// <summary>
          /// Same flow for roadmaps; MountRoadmapData is the public mount method, called here under
          /// the lock.
          /// </summary>
          public void UpdateRoadmap()
          {
              lock(locker){
              try
              {
                  MountRoadmapData(wsConsumer.consumeRoadmap());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.Roadmap = new List<ClientRoadmap>();
              }
          }
        }
          

          public void UpdateRoadmapSession()
          {
              lock(locker){
              try
              {
                  MountRoadmapSessionData(wsConsumer.consumeRoadmapSession());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.RoadmapSession = new List<ClientRoadmapSession>();
              }
          }
        }
          

          public void UpdateTimeSlot()
          {
              lock(locker){
              try
              {
                  MountTimeSlotData(wsConsumer.consumeTimeSlot());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.TimeSlots = new List<ClientTimeSlot>();
              }
          }
        }
          

          /// <summary>
          /// Floor plan records from the web service, stored through SaveFloorPlans after
          /// DeleteAllFloorPlan.
          /// </summary>
          public void UpdateFloorPlanData()
          {
              lock(locker){
              try
              {
                  MountFloorPlanData(wsConsumer.consumeFloorPlan());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.FloorPlans = new List<ClientFloorPLan>();
              }
          }
        }

          public void UpdateCoordinate()
          {
              lock(locker){
              try
              {
                  MountCoordinateData(wsConsumer.consumeCoordinate());
              }
              catch (WebServiceNotWorkingException)
              {

                  Context.ClientDataContext.Instance.Coordinates = new List<ClientCoordinate>();
              }
          }
        }


          /// <summary>
          /// Builds the complete client list before touching storage, so a conversion failure
          /// leaves the table untouched. Bookmarks are read from the stored sessions before
          /// DeleteSessions runs; read afterwards, they would already be gone. Only isBookmarked is
          /// carried over, and isWebBookmarked keeps the value the ClientSession constructor gives
          /// it. Example: stored sessions 5 (bookmarked) and 7, incoming 5 and 9 → saved 5
          /// bookmarked, 9 not, 7 dropped.
          /// </summary>
          private void MountSessionData(SessionCollection sessions)
          {
              IList<ClientSession> newSession = new List<ClientSession>();

              foreach (Session session in sessions)
              {
                  newSession.Add(new ClientSession(session));
              }

              //BOOKMARKED
              IList<ClientSession> bookmarkedSession = dtMgr.GetAllSessions().Where(b => b.isBookmarked).ToList();
              foreach (ClientSession session in bookmarkedSession)
              {
                  // This is a linear search of the new list for each bookmark, so cost grows with
                  // bookmarks times sessions. A bookmark whose session is missing from the new
                  // data gets null and is dropped, and with duplicate SessionIds only the first
                  // match gets the flag.
                  ClientSession obj = newSession.Where(b => b.SessionId == session.SessionId).FirstOrDefault();
                  if (obj != null) obj.isBookmarked = true;
              }
              // Deleting before saving makes the table hold exactly the new list; the context is
              // set last, so it changes only once both storage calls return.
              dtMgr.DeleteSessions();
              dtMgr.SaveSessions(newSession);
              // The published list is the same object that was saved, so later edits to its items,
              // such as bookmark flags, are seen through the context.
              Context.ClientDataContext.Instance.Sessions = newSession;
          }


          /// <summary>
          /// Same convert-and-replace pattern with no bookmark carry-over; an empty incoming
          /// collection leaves both the table and the context list empty.
          /// </summary>
          private void MountAffiliatedEventData(AffiliatedEventCollection items)
          {
              IList<ClientAffiliatedEvent> newItems = new List<ClientAffiliatedEvent>();

              foreach (AffiliatedEvent item in items)
              {
                  newItems.Add(new ClientAffiliatedEvent(item));
              }
              dtMgr.DeleteEvents();
              dtMgr.SaveEvents(newItems);
              Context.ClientDataContext.Instance.AffiliatedEvent = newItems;
          }


          /// <summary>
          /// Rooms are replaced wholesale; no stored room state survives a refresh.
          /// </summary>
          private void MountRoomData(RoomCollection rooms)
          {
              IList<ClientRoom> newRooms = new List<ClientRoom>();

              foreach (Room room in rooms)
              {
                  newRooms.Add(new ClientRoom(room));
              }
              dtMgr.DeleteRooms();
              dtMgr.SaveRooms(newRooms);
              Context.ClientDataContext.Instance.Rooms = newRooms;
          }

          private void MountSessionTypeData(SessionTypeCollection sessionsTypes)
          {
              IList<ClientSessionType> newSessionsTypes = new List<ClientSessionType>();

              foreach (SessionType sessionType in sessionsTypes)
              {
                  newSessionsTypes.Add(new ClientSessionType(sessionType));
              }
              dtMgr.DeleteSessionType();
              dtMgr.SaveSessionsTypes(newSessionsTypes);

              Context.ClientDataContext.Instance.SessionsTypes = newSessionsTypes;
          }

          /// <summary>
          /// Presentations follow the same replace pattern; nothing from the previous rows is kept.
          /// </summary>
          private void MountPresentationsData(PresentationCollection presentations)
          {
              IList<ClientPresentation> newPresentation = new List<ClientPresentation>();

              foreach (Presentation presentation in presentations)
              {
                  newPresentation.Add(new ClientPresentation(presentation));
              }
              dtMgr.DeletePresentations();
              dtMgr.SavePresentations(newPresentation);

              Context.ClientDataContext.Instance.Presentations = newPresentation;

          }

          /// <summary>
          /// Carries bookmarks over by AbstractId in the same way as MountSessionData, reading them
          /// before DeleteAbstract clears the table.
          /// </summary>
          private void MountAbstractData(AbstractCollection abstracts)
          {
              IList<ClientAbstract> newAbstracts = new List<ClientAbstract>();

              foreach (Abstract @abstract in abstracts)
              {
                  newAbstracts.Add(new ClientAbstract(@abstract));
              }

              //BOOKMARKED
              IList<ClientAbstract> bookmarkedAbstract = dtMgr.GetAllAbstracts().Where(b => b.isBookmarked).ToList();
              foreach (ClientAbstract @abstract in bookmarkedAbstract)
              {
                  ClientAbstract obj = newAbstracts.Where(b => b.AbstractId == @abstract.AbstractId).FirstOrDefault();
                  if (obj != null) obj.isBookmarked = true;
              }

              dtMgr.DeleteAbstract();
              // The abstract table is recreated between deletion and saving, a step no other Mount
              // method takes.
              dtMgr.RecreateAbstractTable();
              dtMgr.SaveAbstracts(newAbstracts);

              Context.ClientDataContext.Instance.Abstracts = newAbstracts;
          }


          /// <summary>
          /// People are replaced wholesale and published to the context's People property.
          /// </summary>
          private void MountPeopleData(PeopleCollection peoples)
          {
              IList<ClientPeople> newPeople = new List<ClientPeople>();

              foreach (People people in peoples)
              {
                  newPeople.Add(new ClientPeople(people));
              }
              dtMgr.DeletePeople();
              dtMgr.SavePeoples(newPeople);

              Context.ClientDataContext.Instance.People = newPeople;
          }


          /// <summary>
          /// Saved with SaveLinkPeoples; linked people are replaced independently of the people
          /// list.
          /// </summary>
          private void MountLinkedPeopleData(LinkedPeopleCollection peoples)
          {
              IList<ClientLinkedPeople> newPeople = new List<ClientLinkedPeople>();

              foreach (LinkedPeople people in peoples)
              {
                  newPeople.Add(new ClientLinkedPeople(people));
              }
              dtMgr.DeleteLinkedPeople();
              dtMgr.SaveLinkPeoples(newPeople);

              Context.ClientDataContext.Instance.LinkedPeople = newPeople;
          }


          /// <summary>
          /// Exhibitors are replaced wholesale; exhibitions have their own mount below.
          /// </summary>
          private void MountExhibitorData(ExhibitorCollection exhibitors)
          {
              IList<ClientExhibitor> newexhibitors = new List<ClientExhibitor>();

              foreach (Exhibitor exhibitor in exhibitors)
              {
                  newexhibitors.Add(new ClientExhibitor(exhibitor));
              }
              dtMgr.DeleteExhibitors();
              dtMgr.SaveExhibitors(newexhibitors);

              Context.ClientDataContext.Instance.Exhibitors = newexhibitors;
          }


          private void MountExhibitionData(ExhibitionCollection items)
          {
              IList<ClientExhibition> newItems = new List<ClientExhibition>();

              foreach (Exhibition item in items)
              {
                  newItems.Add(new ClientExhibition(item));
              }
              dtMgr.DeleteExhibition();
              dtMgr.SaveExhibitions(newItems);

              Context.ClientDataContext.Instance.Exhibitions = newItems;
          }

          /// <summary>
          /// Being public, this can be called directly, and then it runs without the lock the
          /// Update methods take.
          /// </summary>
          public void MountRoadmapData(RoadmapCollection items)
          {
              IList<ClientRoadmap> newItems = new List<ClientRoadmap>();

              foreach (Roadmap item in items)
              {
                  newItems.Add(new ClientRoadmap(item));
              }
              dtMgr.DeleteRoadmap();
              dtMgr.SaveRoadmaps(newItems);

              Context.ClientDataContext.Instance.Roadmap = newItems;

          }

          /// <summary>
          /// Roadmap sessions are replaced on their own; roadmaps themselves are not touched here.
          /// </summary>
          private void MountRoadmapSessionData(RoadmapSessionCollection items)
          {
              IList<ClientRoadmapSession> newClientRoadmapSession = new List<ClientRoadmapSession>();

              foreach (RoadmapSession item in items)
              {
                  newClientRoadmapSession.Add(new ClientRoadmapSession(item));
              }
              dtMgr.DeleteRoadmapSession();
              dtMgr.SaveRoadmapSessions(newClientRoadmapSession);

              Context.ClientDataContext.Instance.RoadmapSession = newClientRoadmapSession;
          }

          /// <summary>
          /// Time slots follow the same delete, save and publish order.
          /// </summary>
          private void MountTimeSlotData(TimeSlotCollection items)
          {
              IList<ClientTimeSlot> newClientTimeSlot = new List<ClientTimeSlot>();

              foreach (TimeSlot item in items)
              {
                  newClientTimeSlot.Add(new ClientTimeSlot(item));
              }
              dtMgr.DeleteTimeSlots();
              dtMgr.SaveTimeSlots(newClientTimeSlot);

              Context.ClientDataContext.Instance.TimeSlots = newClientTimeSlot;
          }

          /// <summary>
          /// The table is cleared with DeleteAllFloorPlan before the new floor plans are saved.
          /// </summary>
          private void MountFloorPlanData(FloorPlanCollection items)
          {
              IList<ClientFloorPLan> newClientFloorPLan = new List<ClientFloorPLan>();

              foreach (FloorPlan item in items)
              {
                  newClientFloorPLan.Add(new ClientFloorPLan(item));
              }
              dtMgr.DeleteAllFloorPlan();
              dtMgr.SaveFloorPlans(newClientFloorPLan);

              Context.ClientDataContext.Instance.FloorPlans = newClientFloorPLan;
          }

          /// <summary>
          /// Coordinates are replaced wholesale with DeleteAllCoordinate and SaveCoordinates.
          /// </summary>
          private void MountCoordinateData(CoordinateCollection items)
          {
              IList<ClientCoordinate> newClientCoordinate = new List<ClientCoordinate>();

              foreach (Coordinate item in items)
              {
                  newClientCoordinate.Add(new ClientCoordinate(item));
              }
              dtMgr.DeleteAllCoordinate();
              dtMgr.SaveCoordinates(newClientCoordinate);

              Context.ClientDataContext.Instance.Coordinates = newClientCoordinate;
          }


          /*
           * WEB BOOKMARK
           */
          public static void DeleteAndSaveWebBookmark(String username)
          {
              // Syncs web bookmarks for username. The session IDs are fetched first, so a
              // WebServiceNotWorkingException there leaves every flag untouched and is swallowed.
              // It then clears both flags on each session the context reports as web-bookmarked,
              // sets both on each returned ID found in the context, and persists every change.
              // Example: previous web bookmarks 3 and 4, service returns 4 and 8 with 8 unknown →
              // 3 cleared, 4 cleared then set again, 8 skipped.
              lock(locker){
              try
              {
                  // This local consumer shadows the static wsConsumer field inside this block.
                  JaldaniaMobileWebserviceConsumer wsConsumer = new JaldaniaMobileWebserviceConsumer();
                  List<int> newSession = wsConsumer.invokeBookmark(username);
                  IList<ClientSession> webBookmarkedSession = JALDANIA.Mobile.Core.Context.ClientDataContext.Instance.getWebBookmarkedSession();
                  foreach (ClientSession session in webBookmarkedSession)
                  {
                      // Clearing also resets isBookmarked, so a session that was both bookmarked
                      // on the device and web-bookmarked ends up unbookmarked unless the service
                      // returns it again.
                      session.isWebBookmarked = false;
                      session.isBookmarked = false;
                      dtMgr.UpdateSession(session);
                  }

                  foreach (int sessionId in newSession)
                  {
                      // The lookup uses the in-memory context, so only sessions loaded by an
                      // earlier session update can be marked; IDs with no match are skipped by the
                      // null check.
                      ClientSession session = JALDANIA.Mobile.Core.Context.ClientDataContext.Instance.getSessionById(sessionId);
                      if (session == null) continue;
                      session.isBookmarked = true;
                      session.isWebBookmarked = true;
                      dtMgr.UpdateSession(session);
                  }
              }
              catch (WebServiceNotWorkingException)
              {

              }
          }
        }

          /*
           * ANDROID CLIENT ID
           */
          public static void SaveAndroidClientId(String clientId)
          {
              // Sends the client id to the web service; WebServiceNotWorkingException is
              // swallowed, so the caller gets no sign of that failure, while other exceptions
              // propagate.
              lock(locker){
              try
              {
                  JaldaniaMobileWebserviceConsumer wsConsumer = new JaldaniaMobileWebserviceConsumer();
                  wsConsumer.invokeAddAndroidClientId(clientId);
              }
              catch (WebServiceNotWorkingException)
              {

              }
          }
        }

          /*
           * IOS CLIENT ID
           */
          public static void SaveIosClientId(String clientId)
          {
              // Same as SaveAndroidClientId but through the iOS call; the two ids are sent by
              // separate calls.
              lock(locker){
              try
              {
                  JaldaniaMobileWebserviceConsumer wsConsumer = new JaldaniaMobileWebserviceConsumer();
                  wsConsumer.invokeAddIosClientId(clientId);
              }
              catch (WebServiceNotWorkingException)
              {

              }
          }
        }
          /*
           * EXHIBITION MAP
           */
          public static void UpdateExhibitionMap()
          {
              // Downloads the floor plan image from a fixed address, buffers it in memory,
              // replaces the stored images with it, then reloads the context's Images from
              // storage. Every exception is swallowed; a failure before DeleteImage leaves the
              // stored image and the context list as they were.
              lock(locker){
              try
              {
                  Uri url = new Uri("http://www.conference.example/WebContent/Image/floor_plan.jpg");
                  System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                  // The response and its stream are closed once the copy ends or fails. Any network
                  // or HTTP failure, even a partial one, goes to the catch below.
                  System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
                  Stream responseStream = httpWebResponse.GetResponseStream();
                  // Buffering the whole body lets the response close before storage is touched,
                  // and storage is replaced only after the full body was read.
                  MemoryStream memoryStream = new MemoryStream();
                  using (httpWebResponse)
                  {
                      responseStream.CopyTo(memoryStream);
                  }
                  
                  dtMgr.DeleteImage();
                  dtMgr.SaveImage(new ClientImage(memoryStream.ToArray(), "test"));
                  // The list is rebuilt from what the data manager returns rather than from the
                  // new object, so the context matches storage.
                  Context.ClientDataContext.Instance.Images = new List<ClientImage>(dtMgr.GetAllImage());
              }
              catch (Exception)
              {
   
              }
          }
          }
          

          /*
           * DATABASE UPDATE
           */
          public static bool NeedToBeUpdated()
          {
              // Returns false only when the stored value parses as an int equal to today's day of
              // year. A missing property, a null value, unparseable text or any exception returns
              // true. Example: stored "318" → false on day 318, true on day 319.
              lock(locker){
              try
              {
                  // The day of year of the last update is stored; any other day needs an update.
                  DataStatusProperty property = dtMgr.getPropertyByKey(PropertyKey.LAST_UPDATE_DAY);
                  if (property == null || property.PropertyValue == null)
                  {
                      return true;
                  }
                  else
                  {
                      int lastDayUpdate;
                      // TryParse avoids an exception on non-numeric text; such a value falls
                      // through to the final return true.
                      if (Int32.TryParse(property.PropertyValue, out lastDayUpdate))
                      {   
                        if ( lastDayUpdate == DateTime.Today.DayOfYear){
                            return false;
                        }
                        else {
                            return true;
                        }
                      }
                      return true;
                  }
              }
              catch
              {
                  return true;
              }
          }
        }

         
          /*
           * DATABASE UPDATE
           */
          public static bool EmptyDatabase()
          {
              // Judges emptiness only from the update-day property: missing, null or a failed
              // lookup returns true. The data tables are not inspected, so this returns false as
              // soon as ValidateDataUpdating has stored a day.
              lock(locker){
              try
              {
                  DataStatusProperty property = dtMgr.getPropertyByKey(PropertyKey.LAST_UPDATE_DAY);
                  if (property == null || property.PropertyValue == null)
                  {
                      return true;
                  }
                  else
                  {
                      return false;
                  }
              }
              catch
              {
                  return true;
              }
          }
        }
          /*
           * DATABASE UPDATE VALIDADING 
           */
          public static void ValidateDataUpdating()
          {
              // Records today's day of year, creating the property when absent and updating it
              // otherwise. Nothing here checks whether the data updates succeeded, and any failure
              // is swallowed, in which case NeedToBeUpdated keeps returning true.
              lock(locker){
              try
              {
                  DataStatusProperty property = dtMgr.getPropertyByKey(PropertyKey.LAST_UPDATE_DAY);

                  if (property == null || property.PropertyValue == null)
                  {
                      // Once this property exists with a value, EmptyDatabase reports false.
                      dtMgr.SaveProperty(new DataStatusProperty(PropertyKey.LAST_UPDATE_DAY, DateTime.Today.DayOfYear.ToString()));
                  }
                  else
                  {
                      // Stores today's day of year, for example "318". This is the value
                      // NeedToBeUpdated compares with DateTime.Today.DayOfYear.
                      property.PropertyValue = DateTime.Today.DayOfYear.ToString();
                      dtMgr.UpdateProperty(property);
                  }
              }
              catch
              {
                 
              }
          }
        }
    }
}
