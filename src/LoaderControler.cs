/*
 * Loads each kind of entity from the local data layer into the shared ClientDataContext singleton,
 * with one static method per kind. Every method takes the same static lock, so a database update
 * never overlaps a load, and concurrent loads run one after another. Each load swaps the whole
 * list on the context for a fresh copy and wraps any failure in UncompleteLoadException.
 * ManageDatabase wraps only WebServiceNotWorkingException, in UncompleteUpdateException. This
 * class enforces no order between the calls.
 */
using System;
using System.Collections.Generic;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Core.DataAccessLayer;

namespace JALDANIA.Mobile.Core
{
    public class LoaderControler
    {
        /// <summary>
        /// The field is private, so this lock only serializes calls made through this class and not
        /// other code that touches ClientDataContext.
        /// </summary>
        private static object locker = new object();
        /// <summary>
        /// One DataManager serves every method here, separate from the instances that
        /// ExhibitorManager, PeopleManager and RoadmapManager each create.
        /// </summary>
        private static DataManager dtMgr = new DataManager();

        /// <summary>
        /// Because an explicit static constructor exists, the field initializers run just before
        /// the class is first used, not at a time the runtime picks.
        /// </summary>
        static LoaderControler()
        { 
        
        }

        /// <summary>
        /// Only WebServiceNotWorkingException is translated here, so any other exception from
        /// DataManager.ManageDatabase reaches the caller unchanged.
        /// </summary>
        public static void ManageDatabase() 
        {
            lock (locker)
            {
                try
                {
                    dtMgr.ManageDatabase();
                }
                catch (WebServiceNotWorkingException ex)
                {
                    throw new UncompleteUpdateException("create database exception", ex);
                }
            }
        }
		
		/// <summary>
		/// The assignment happens only after the copy succeeds, so when a load fails the context
		/// keeps its previous Rooms list.
		/// </summary>
		public static void LoadRoom()
        {
            lock (locker)
            {
                try
                {
                    // A null list makes the List constructor throw, which the catch turns into
                    // UncompleteLoadException.
                    ClientDataContext.Instance.Rooms = new List<ClientRoom>(dtMgr.GetAllRooms());
                }
                catch (Exception e)
                {
                    // Catching Exception also wraps failures in reaching
                    // ClientDataContext.Instance, not only failures from DataManager.
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
	   
		public static void LoadSession()
        {
            lock (locker)
            {
                try
                {
                    // Sessions and SessionsTypes are filled by separate calls, so between them a
                    // reader can see one list refreshed and the other still old.
                    ClientDataContext.Instance.Sessions = new List<ClientSession>(dtMgr.GetAllSessions());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		public static void LoadSessionType()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.SessionsTypes = new List<ClientSessionType>(dtMgr.GetAllSessionType());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// Same pattern: it replaces Presentations, and a failure leaves the old list in place.
		/// </summary>
		public static void LoadPresentations()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.Presentations = new List<ClientPresentation>(dtMgr.GetAllPresentation());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }

        }
		
		/// <summary>
		/// Abstracts is refreshed in the same way as the other lists, under the shared lock.
		/// </summary>
		public static void LoadAbstract()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.Abstracts = new List<ClientAbstract>(dtMgr.GetAllAbstracts());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }

        }
		
		/// <summary>
		/// PeopleManager.GetPeoples reads the same DataManager call without this lock and leaves
		/// the context untouched.
		/// </summary>
		public static void LoadPeople()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.People = new List<ClientPeople>(dtMgr.GetAllPeople());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }


        }
		
		/// <summary>
		/// LinkedPeople is loaded apart from People, so the caller decides whether both are
		/// refreshed together.
		/// </summary>
		public static void LoadLinkedPeople()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.LinkedPeople = new List<ClientLinkedPeople>(dtMgr.GetAllLinkedPeople());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }


        }
		
		/// <summary>
		/// ExhibitorManager can update or delete exhibitors through its own DataManager without
		/// touching ClientDataContext.Exhibitors, which changes only when this method runs.
		/// </summary>
		public static void LoadExhibitor()
        {
            lock (locker)
            {
                try
                {
                   ClientDataContext.Instance.Exhibitors = new List<ClientExhibitor>(dtMgr.GetAllExhibitor());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// Exhibitions is replaced with a fresh copy, and any failure becomes
		/// UncompleteLoadException.
		/// </summary>
		public static void LoadExhibition()
        {
            lock (locker)
            {
                try
                {
                   ClientDataContext.Instance.Exhibitions = new List<ClientExhibition>(dtMgr.GetAllExhibition());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// RoadmapManager returns the same data as fresh copies without writing to the context.
		/// </summary>
		public static void LoadRoadmap()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.Roadmap = new List<ClientRoadmap>(dtMgr.GetAllRoadmap());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// RoadmapSession is loaded apart from Roadmap, so the two lists can be briefly out of
		/// step.
		/// </summary>
		public static void LoadRoadmapSession()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.RoadmapSession = new List<ClientRoadmapSession>(dtMgr.GetAllRoadmapSession());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// The context property AffiliatedEvent is filled from DataManager.GetAllEvents.
		/// </summary>
		public static void LoadAffiliatedEvent()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.AffiliatedEvent = new List<ClientAffiliatedEvent>(dtMgr.GetAllEvents());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// TimeSlots follows the same replace-on-success pattern under the shared lock.
		/// </summary>
		public static void LoadTimeSlots()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.TimeSlots = new List<ClientTimeSlot>(dtMgr.GetAllTimeSlots());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// Coordinates is replaced with a fresh copy, and any failure becomes
		/// UncompleteLoadException.
		/// </summary>
		public static void LoadCoordinates()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.Coordinates = new List<ClientCoordinate>(dtMgr.GetAllCoordinate());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
		
		/// <summary>
		/// FloorPlans holds elements of type ClientFloorPLan, spelled as declared, and a failed
		/// load keeps the old list.
		/// </summary>
		public static void LoadFloorPlan()
        {
            lock (locker)
            {
                try
                {
                    ClientDataContext.Instance.FloorPlans = new List<ClientFloorPLan>(dtMgr.GetAllFloorPlan());
                }
                catch (Exception e)
                {
                    throw new UncompleteLoadException("charging exception", e);
                }
            }
        }
    }
}
