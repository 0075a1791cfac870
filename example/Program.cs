/*
 * Runs one console pass over the conference data: the database is prepared, then either the whole
 * update sequence or the whole load sequence fills ClientDataContext.Instance. Everything after
 * that branch only reads the context, printing counts, the sessions by start time with their
 * presentations, the exhibitors, the events, the map size and a session search.
 */
using System;
using System.Linq;
using JALDANIA.Mobile.Core;
using JALDANIA.Mobile.Core.Context;

namespace JALDANIA.Mobile.Example
{
    /// <summary>
    /// The host app's part: creates the database, refreshes it from the web service once a day or
    /// loads what is stored, then shows the programme and searches the sessions for the first
    /// argument.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            LoaderControler.ManageDatabase();
            // With ||, NeedToBeUpdated is not called when the database is empty; either result
            // sends Main down the full update path.
            if (UpdateControler.EmptyDatabase() || UpdateControler.NeedToBeUpdated())
            {
                // Only this branch creates an UpdateControler; its instance steps run one after
                // another, and the two static calls at the end run after all of them.
                UpdateControler updater = new UpdateControler();
                updater.UpdateRoom();
                updater.UpdateAffiliatedEvent();
                updater.UpdateSession();
                updater.UpdateSessionsTypes();
                updater.UpdatePresentation();
                updater.UpdateAbstracts();
                updater.UpdatePeoples();
                updater.UpdateLinkedPeoples();
                updater.UpdateExhibitors();
                updater.UpdateExhibition();
                updater.UpdateRoadmap();
                updater.UpdateRoadmapSession();
                updater.UpdateTimeSlot();
                updater.UpdateFloorPlanData();
                updater.UpdateCoordinate();
                UpdateControler.UpdateExhibitionMap();
                UpdateControler.ValidateDataUpdating();
                Console.WriteLine("Updated from the web service");
            }
            else
            {
                // The load path matches the update list step for step but has no step for the
                // exhibition map image, so the map print below tests Images for null before
                // summing.
                LoaderControler.LoadRoom();
                LoaderControler.LoadAffiliatedEvent();
                LoaderControler.LoadSession();
                LoaderControler.LoadSessionType();
                LoaderControler.LoadPresentations();
                LoaderControler.LoadAbstract();
                LoaderControler.LoadPeople();
                LoaderControler.LoadLinkedPeople();
                LoaderControler.LoadExhibitor();
                LoaderControler.LoadExhibition();
                LoaderControler.LoadRoadmap();
                LoaderControler.LoadRoadmapSession();
                LoaderControler.LoadTimeSlots();
                LoaderControler.LoadFloorPlan();
                LoaderControler.LoadCoordinates();
                Console.WriteLine("Loaded from the local database");
            }

            ClientDataContext context = ClientDataContext.Instance;
            Console.WriteLine("{0} sessions, {1} presentations, {2} abstracts, {3} people, {4} exhibitors, {5} affiliated events",
                context.Sessions.Count, context.Presentations.Count, context.Abstracts.Count, context.People.Count, context.Exhibitors.Count, context.AffiliatedEvent.Count);
            // OrderBy is a stable sort, so sessions sharing a start time keep the order the
            // context holds them in.
            foreach (ClientSession session in context.Sessions.OrderBy(s => s.StartTime))
            {
                // A session starting on 1 July at 14:30 prints as 01.07 14:30. The tests show that
                // the room and type lookups give fallback objects rather than null for unknown
                // ids, so Name and Description are read directly. A session with no chair ends in
                // an empty name list.
                Console.WriteLine("{0:dd.MM HH:mm} {1} {2} ({3}, {4}), chair: {5}", session.StartTime, session.Number, session.Title,
                    context.getRoomById(session.RoomId).Name, context.getSessionTypeById(session.TypeId).Description,
                    string.Join(", ", context.getChair(session.SessionId).Select(p => p.FirstName + " " + p.LastName)));
                foreach (ClientPresentation presentation in context.getPresentationsBySessionId(session.SessionId))
                {
                    Console.WriteLine("    {0:HH:mm} {1} by {2}", presentation.StartTime, presentation.Title,
                        string.Join(", ", context.getSpeaker(presentation.PresentationId).Select(p => p.FirstName + " " + p.LastName)));
                }
            }
            foreach (ClientExhibitor exhibitor in context.Exhibitors)
            {
                // The tests show that an exhibitor with no booth gets an empty booth number here
                // rather than an error.
                Console.WriteLine("Exhibitor {0}, booth {1}", exhibitor.Name, context.getExhibitionBoothNumber(exhibitor.ExhibitorId));
            }
            foreach (ClientAffiliatedEvent evt in context.getOrderedAffiliatedEvent())
            {
                // Each <br /> break becomes a space, so 12:45 - 13:45, 01.07.2013<br /> prints
                // with a trailing space.
                Console.WriteLine("Event {0}: {1}", evt.Name, evt.EventSchedulesXml.Replace("<br />", " "));
            }
            if (context.Images != null)
            {
                // The total is the byte count of every stored image added together.
                Console.WriteLine("Exhibition map: {0} bytes", context.Images.Sum(i => i.image.Length));
            }

            // With no argument the search runs on an empty string; the tests show that matching
            // ignores case and also covers people's names.
            string search = args.Length > 0 ? args[0] : "";
            Console.WriteLine("Sessions matching \"{0}\": {1}", search, string.Join(", ", context.searchIntoSession(search).Select(s => s.Number + " " + s.Title)));
        }
    }
}
