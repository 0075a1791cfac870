/*
 * Keeps the app's in-memory conference data (rooms, sessions, presentations, abstracts, people,
 * exhibitors, roadmaps, floor plans and coordinates) in one lazily created shared object, together
 * with screen state such as the selected day, the search text and the breakdown criteria. The
 * lookup and search methods run LINQ queries over these lists. Links between people and sessions
 * or presentations go through LinkedPeople: TypeId 1 rows are matched on SessionId and TypeId 2
 * rows on PresentationId. The constructor leaves every list null, so callers must assign the lists
 * before querying. Many methods catch the resulting exceptions and return a placeholder, null or
 * an empty list, while others let the exception propagate.
 */
using System.Collections.Generic;
using System.Linq;

namespace JALDANIA.Mobile.Core.Context
{
    public class ClientDataContext
    {


        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static ClientDataContext instance;


        public int CurrentSelectSessionDateDay { get; set; }
        public int FirstDay { get; set; }
        public int LastDay { get; set; }
        public string CurrentSearch { get; set; }
        public IList<ClientRoom> Rooms { get; set; }
        public IList<ClientSession> Sessions { get; set; }
        public IList<ClientSessionType> SessionsTypes { get; set; }
        public IList<ClientPresentation> Presentations { get; set; }
        public IList<ClientAbstract> Abstracts { get; set; }
        public IList<ClientPeople> People { get; set; }
        public IList<ClientLinkedPeople> LinkedPeople { get; set; }
        public IList<ClientExhibitor> Exhibitors { get; set; }
        public IList<ClientExhibition> Exhibitions { get; set; }
        public SessionBreakdownCriteria SessionCriteria { get; set; }
        public AbstractBreakdownCriteria AbstractCriteria { get; set; }
        public ExhibitorBreakdownCriteria ExhibitorCriteria { get; set; }
        public PeoplesBreakdownCriteria PeoplesCriteria { get; set; }

        public IList<ClientRoadmap> Roadmap { get; set; }
        public IList<ClientRoadmapSession> RoadmapSession { get; set; }

        public IList<ClientAffiliatedEvent> AffiliatedEvent { get; set; }
        public IList<ClientTimeSlot> TimeSlots { get; set; }

        public IList<ClientImage> Images { get; set; }

        public IList<ClientFloorPLan> FloorPlans { get; set; }
        public IList<ClientCoordinate> Coordinates { get; set; }


        /// <summary>
        /// Private so that objects are only created through Instance. It sets the day range, an
        /// empty search and the default criteria, but assigns none of the list properties.
        /// </summary>
        private ClientDataContext()
        {
            this.CurrentSelectSessionDateDay = Constants.FirstDay;
            this.FirstDay = Constants.FirstDay;
            this.LastDay = Constants.LastDay;
            this.CurrentSearch = "";
            this.SessionCriteria = SessionBreakdownCriteria.SessionType;
            this.AbstractCriteria = AbstractBreakdownCriteria.Track;
            this.ExhibitorCriteria = ExhibitorBreakdownCriteria.FirstLetter;
            this.PeoplesCriteria = PeoplesBreakdownCriteria.SearchList;
        }


        /// <summary>
        /// The first read creates the object, and every later read returns that same object, so
        /// values set on one screen are seen by every other caller.
        /// </summary>
        public static ClientDataContext Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ClientDataContext();
                }
                return instance;
            }
        }

        /// <summary>
        /// First throws when no type has the id or when SessionsTypes is null. The catch then
        /// returns a ClientSessionType built from the exception text, so this method never returns
        /// null.
        /// </summary>
        public ClientSessionType getSessionTypeById(int sessionTypeId)
        {
            try
            {
                return this.SessionsTypes.Where(s => s.SessionTypeId == sessionTypeId).First();

            }
            catch (System.Exception e)
            {
                return new ClientSessionType(e.ToString());
            }
        }

        /// <summary>
        /// Any failure, including an unknown id, yields a placeholder room built from "error"
        /// instead of null.
        /// </summary>
        public ClientRoom getRoomById(int roomId)
        {
            try
            {
                return (from r in this.Rooms where r.RoomId == roomId select r).First();
            }
            catch
            {
                return new ClientRoom("error");
            }
        }

        /// <summary>
        /// Returns null when nothing matches. getSessionPresentedBy, getSessionByAbstract and
        /// getSessionByRoadmap pass this null on to their callers.
        /// </summary>
        public ClientSession getSessionById(int sessionId)
        {
            try
            {
                return (from r in this.Sessions where r.SessionId == sessionId select r).First();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as getSessionTypeById: an unknown id gives a ClientAbstract built from the
        /// exception text.
        /// </summary>
        public ClientAbstract getAbstractById(int abstractId)
        {
            try
            {
                return this.Abstracts.Where(s => s.AbstractId == abstractId).First();
            }
            catch (System.Exception e)
            {
                return new ClientAbstract(e.ToString());

            }
        }


        /// <summary>
        /// Has no catch, so an unknown id or a null Presentations list throws to the caller.
        /// </summary>
        public ClientPresentation getPresentationById(int presId)
        {
            return (from p in this.Presentations where p.PresentationId == presId select p).First();
        }


        /// <summary>
        /// Returns an empty list when the session has no presentations, sorted by StartTime
        /// otherwise; a null Presentations list throws.
        /// </summary>
        public IList<ClientPresentation> getPresentationsBySessionId(int sessionId)
        {
            return (from p in this.Presentations where p.SessionId == sessionId orderby p.StartTime select p).ToList();
        }


        /// <summary>
        /// Collects the TypeId 1 links for the session and resolves each one to a person. If a link
        /// names a PeopleId that is missing from People, First throws out of this method. Duplicate
        /// links give duplicate entries.
        /// </summary>
        public List<ClientPeople> getChair(int sessionId)
        {
            var ret = new List<ClientPeople>();
            var linkpeoples = (from s in this.LinkedPeople where s.TypeId == 1 && s.SessionId == sessionId select s).ToList();
            foreach (var link in linkpeoples)
            {
                ret.Add((from p in this.People where p.PeopleId == link.PeopleId select p).First());
            }
            return ret;
        }

        /// <summary>
        /// Same as getChair, but uses TypeId 2 links matched on PresentationId.
        /// </summary>
        public List<ClientPeople> getSpeaker(int presentationId)
        {
            var ret = new List<ClientPeople>();
            var linkpeoples = (from s in this.LinkedPeople where s.TypeId == 2 && s.PresentationId == presentationId select s).ToList();
            foreach (var link in linkpeoples)
            {
                ret.Add((from p in this.People where p.PeopleId == link.PeopleId select p).First());
            }
            return ret;
        }

        /// <summary>
        /// Reverse of getChair: the person's TypeId 1 links are turned into sessions. A link to an
        /// unknown SessionId throws.
        /// </summary>
        public List<ClientSession> getSessionChairedBy(int peopleId)
        {
            var ret = new List<ClientSession>();
            var linkpeoples = (from s in this.LinkedPeople where s.TypeId == 1 && s.PeopleId == peopleId select s).ToList();
            foreach (var link in linkpeoples)
            {
                ret.Add((from p in this.Sessions where p.SessionId == link.SessionId select p).First());
            }
            return ret;
        }
        /// <summary>
        /// Merges the sessions of every given person without removing duplicates. If two matched
        /// people are linked to the same session, that session appears twice. searchIntoSession
        /// uses this method.
        /// </summary>
        public List<ClientSession> getSessionByPeople(IList<ClientPeople> linkedPeople)
        {
            var ret = new List<ClientSession>();

            foreach (var people in linkedPeople)
            {
                var linkpeoples = (from s in this.LinkedPeople where s.TypeId == 1 && s.PeopleId == people.PeopleId select s).ToList();
                foreach (var link in linkpeoples)
                {
                    ret.Add((from p in this.Sessions where p.SessionId == link.SessionId select p).First());
                }

            }
            return ret;
        }

        /// <summary>
        /// Sorted by EventScheduleFirstDay; a null AffiliatedEvent list gives an empty result.
        /// </summary>
        public List<ClientAffiliatedEvent> getOrderedAffiliatedEvent()
        {
            try
            {
                return (from p in this.AffiliatedEvent orderby p.EventScheduleFirstDay select p).ToList();

            }
            catch (System.Exception)
            {

                return new List<ClientAffiliatedEvent>();
            }
        }

        /// <summary>
        /// Walks each TypeId 2 link to its presentation and then to that presentation's session. If
        /// a lookup throws, the loop stops and the sessions collected so far are returned. Entries
        /// can be null when a presentation names an unknown session.
        /// </summary>
        public List<ClientSession> getSessionPresentedBy(int peopleId)
        {
            var ret = new List<ClientSession>();
            try
            {

                var linkpeoples = (from s in this.LinkedPeople where s.TypeId == 2 && s.PeopleId == peopleId select s).ToList();
                foreach (var link in linkpeoples)
                {
                    var pres = (from p in this.Presentations where p.PresentationId == link.PresentationId select p).First();
                    ret.Add(this.getSessionById(pres.SessionId));
                }
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Uses the first presentation whose PresAbsno equals the abstract's AbstractId. Returns
        /// null when there is none, when abstrct is null, or when the session is unknown.
        /// </summary>
        public ClientSession getSessionByAbstract(ClientAbstract abstrct)
        {
            try
            {
                ClientPresentation pres = (from p in this.Presentations where p.PresAbsno == abstrct.AbstractId select p).First();
                return this.getSessionById(pres.SessionId);
            }
            catch (System.Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Resolves each RoadmapSession row of the roadmap through getSessionById, so unknown
        /// sessions become null entries. On failure, the partly built list is returned.
        /// </summary>
        public IList<ClientSession> getSessionByRoadmap(ClientRoadmap rd)
        {
            IList<ClientSession> ret = new List<ClientSession>();
            try
            {
                var list = (from p in this.RoadmapSession where p.RoadmapId == rd.RoadmapId select p).ToList();
                foreach (var roadSession in list)
                {
                    ret.Add(this.getSessionById(roadSession.SessionId));
                }
                return ret;
            }
            catch (System.Exception)
            {
                return ret;

            }

        }
        public IList<ClientSession> searchIntoSession(string search)
        {
            var ret = new List<ClientSession>();
            try
            {
                // An empty search matches every session, because every string contains "". A null
                // Description, Title or Number throws here, and ret is still the empty list. If
                // the people query throws instead, ret keeps the text matches. Sessions found both
                // by text and through a person are appended twice.
                ret = (from p in this.Sessions where (p.Description.ToLower().Contains(search.ToLower()) || p.Title.ToLower().Contains(search.ToLower()) || p.Number.ToLower().Contains(search.ToLower())) select p).ToList();
                // A first or last name containing the search matches, and so does a search
                // containing a whole last name: "anna smith" matches LastName "Smith".
                var peoples = (from p in this.People where (p.FirstName.ToLower().Contains(search.ToLower()) || p.LastName.ToLower().Contains(search.ToLower()) || (p.LastName != "" && search.ToLower().Contains(p.LastName.ToLower()))) select p).ToList();
                ret.AddRange(this.getSessionByPeople(peoples));
                return ret;
            }
            catch (System.Exception)
            {
                return ret;

            }
        }

        /// <summary>
        /// Case-insensitive match on Name only; a null Name or list gives an empty result.
        /// </summary>
        public IList<ClientExhibitor> searchIntoExhibitor(string search)
        {

            try
            {
                return (from p in this.Exhibitors where (p.Name.ToLower().Contains(search.ToLower())) select p).ToList();
            }
            catch (System.Exception)
            {
                return new List<ClientExhibitor>();

            }
        }

        /// <summary>
        /// Matches if any one of the five text fields contains the search, ignoring case. A null
        /// field in any abstract makes the whole search return empty.
        /// </summary>
        public IList<ClientAbstract> searchIntoAbstract(string search)
        {

            try
            {
                return (from p in this.Abstracts where (p.Body.ToLower().Contains(search.ToLower()) ||
                p.Title.ToLower().Contains(search.ToLower()) ||
                             p.Presenter.ToLower().Contains(search.ToLower()) ||
                                          p.Authors.ToLower().Contains(search.ToLower()) ||
                p.ProgramNumber.ToLower().Contains(search.ToLower())) select p).ToList();
            }
            catch (System.Exception)
            {
                return new List<ClientAbstract>();

            }
        }


        public IList<ClientPeople> searchIntoPeople(string search)
        {

            try
            {
                // The LastName != "" guard matters because every search contains "". Without it, a
                // person with an empty last name would match every query.
                return (from p in this.People where (p.FirstName.ToLower().Contains(search.ToLower()) || p.LastName.ToLower().Contains(search.ToLower()) || (p.LastName != "" && search.ToLower().Contains(p.LastName.ToLower()))) select p).ToList();
            }
            catch (System.Exception)
            {
                return new List<ClientPeople>();

            }
        }

        /// <summary>
        /// Only sessions whose isBookmarked is true; a null Sessions list gives an empty list.
        /// </summary>
        public IList<ClientSession> getBookmarkedSession()
        {
            try
            {
                return (from s in this.Sessions where (s.isBookmarked == true) select s).ToList();
            }
            catch (System.Exception)
            {

                return new List<ClientSession>();
            }
        }
        /// <summary>
        /// Same as getBookmarkedSession, but filters on isWebBookmarked.
        /// </summary>
        public IList<ClientSession> getWebBookmarkedSession()
        {
            try
            {
                return (from s in this.Sessions where (s.isWebBookmarked == true) select s).ToList();
            }
            catch (System.Exception)
            {

                return new List<ClientSession>();
            }
        }
        /// <summary>
        /// Abstracts whose isBookmarked is true, or an empty list when Abstracts is null.
        /// </summary>
        public IList<ClientAbstract> getBookmarkedAbstract()
        {
            try
            {
                return (from s in this.Abstracts where (s.isBookmarked == true) select s).ToList();
            }
            catch (System.Exception)
            {

                return new List<ClientAbstract>();
            }
        }

        /// <summary>
        /// Has no catch: an unknown id or a null list throws.
        /// </summary>
        public ClientAffiliatedEvent getEventById(int id)
        {
            return (from p in this.AffiliatedEvent where p.EventId == id select p).First();
        }
        /// <summary>
        /// Has no catch: an unknown id throws, just as in getPresentationById.
        /// </summary>
        public ClientPeople getPeopleById(int id)
        {
            return (from p in this.People where p.PeopleId == id select p).First();
        }


        /// <summary>
        /// Returns the first exhibition for the exhibitor and throws when there is none;
        /// getExhibitionBoothNumber is the variant that does not throw.
        /// </summary>
        public ClientExhibition getExhibitionByExhibitorId(int id)
        {
            return (from p in this.Exhibitions where p.ExhibitorId == id select p).First();
        }
        /// <summary>
        /// Returns "" when the exhibitor has no exhibition or the list is null.
        /// </summary>
        public string getExhibitionBoothNumber(int id)
        {
            try
            {
                return (from p in this.Exhibitions where p.ExhibitorId == id select p).First().BoothNumber;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns null when no plan has the MapId, so callers must check for null.
        /// </summary>
        public ClientFloorPLan getFloorPlanById(int id)
        {
            try
            {
                return (from f in this.FloorPlans where f.MapId == id select f).First();
            }
            catch
            {
                return null;
            }
        }

        public ClientCoordinate getCoordinateByIdAndType(int elementId, int typeId)
        {
            try
            {
                // Both the element id and the type id must match. For example, element 5 with type
                // 2 ignores a coordinate for element 5 with type 3.
                return (from f in this.Coordinates where f.IdElement == elementId && f.IdType == typeId select f).First();
            }
            catch (System.Exception)
            {

                // On a miss, returns a new coordinate built from 0, 0 and the requested typeId
                // instead of null.
                return new ClientCoordinate(0, 0, typeId);
            }
        }
    }
}
