/*
 * Checks the local storage path with no network. ManageDatabase creates the database, and
 * ImportAll or the loaders fill the shared ClientDataContext. The static managers then read rows
 * back. AssertSampleInContext holds the expected count of each sample list and is reused by
 * OnlineTests after a download. Several tests null context lists or feed bad streams to show that
 * in-memory lists and stored rows are kept apart; the last covers the day-of-year check that
 * decides whether an update is due.
 */
using System;
using System.IO;
using System.Linq;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Core.DataAccessLayer;
using Xunit;

namespace JALDANIA.Mobile.Core.Tests
{
    public class StorageTests
    {
        static ClientDataContext Context { get { return ClientDataContext.Instance; } }

        /// <summary>
        /// Counts come from the sample XML files and cover all fifteen lists, so changing the
        /// sample data means changing them here.
        /// </summary>
        internal static void AssertSampleInContext()
        {
            Assert.Equal(2, Context.Rooms.Count);
            Assert.Equal(2, Context.AffiliatedEvent.Count);
            Assert.Equal(3, Context.Sessions.Count);
            Assert.Equal(2, Context.SessionsTypes.Count);
            Assert.Equal(3, Context.Presentations.Count);
            Assert.Equal(2, Context.Abstracts.Count);
            Assert.Equal(3, Context.People.Count);
            Assert.Equal(5, Context.LinkedPeople.Count);
            Assert.Equal(3, Context.Exhibitors.Count);
            Assert.Equal(2, Context.Exhibitions.Count);
            Assert.Equal(2, Context.Roadmap.Count);
            Assert.Equal(3, Context.RoadmapSession.Count);
            Assert.Equal(2, Context.TimeSlots.Count);
            Assert.Equal(2, Context.FloorPlans.Count);
            Assert.Equal(2, Context.Coordinates.Count);
        }

        [Fact]
        public void ManageDatabaseCreatesTheDatabaseInThePersonalFolder()
        {
            LoaderControler.ManageDatabase();
            // The second call on an existing database must not throw; the file sits under
            // HOME/Documents, HOME being the temp folder Sample sets.
            LoaderControler.ManageDatabase();

            Assert.True(File.Exists(Path.Combine(Sample.Home, "Documents", "JaldaniaMobile.db3")));
            Assert.NotNull(SessionManager.GetSessions());
        }

        [Fact]
        public void ImportStoresEveryListAndPublishesIt()
        {
            Sample.ImportAll();

            AssertSampleInContext();
            // ID is the stored row key and SessionId the data's own id; every session needs a
            // positive ID after import, and GetSession is queried by ID.
            Assert.All(Context.Sessions, s => Assert.True(s.ID > 0));
            Assert.Equal(new[] { 101, 102, 103 }, SessionManager.GetSessions().Select(s => s.SessionId).OrderBy(id => id));
            Assert.Equal("Cardiac imaging", SessionManager.GetSession(Context.getSessionById(102).ID).Title);
        }

        [Fact]
        public void AStreamThatDoesNotParseEmptiesItsListAndKeepsTheStoredRows()
        {
            Sample.ImportAll();

            // Two bytes that don't parse, then an empty stream: each update clears its context
            // list but keeps the table, as the reload showing 2 rooms and 3 people proves.
            new UpdateControler().UpdateRoom(new MemoryStream(new byte[] { 60, 120 }));
            new UpdateControler().UpdatePeoples(new MemoryStream(new byte[0]));

            Assert.Empty(Context.Rooms);
            Assert.Empty(Context.People);
            LoaderControler.LoadRoom();
            Assert.Equal(2, Context.Rooms.Count);
            Assert.Equal(3, PeopleManager.GetPeoples().Count);
        }

        [Fact]
        public void BookmarksSurviveANewImport()
        {
            Sample.ImportAll();
            ClientSession session = Context.getSessionById(102);
            session.isBookmarked = true;
            SessionManager.UpdateSession(session);
            ClientAbstract abstrct = Context.getAbstractById(302);
            abstrct.isBookmarked = true;
            AbstractManager.Update(abstrct);

            // Reimporting rewrites sessions and abstracts from the files, yet both bookmarks must
            // remain, in context and in the stored abstract.
            Sample.ImportAll();

            Assert.Contains(Context.getBookmarkedSession(), s => s.SessionId == 102);
            Assert.Contains(Context.getBookmarkedAbstract(), a => a.AbstractId == 302);
            Assert.True(AbstractManager.GetAbstractByAbsno(302).isBookmarked);
        }

        [Fact]
        public void LoadersCopyTheStoredRowsIntoTheContext()
        {
            Sample.ImportAll();
            // Nulling three lists shows the loaders rebuild them from the database rather than
            // keeping what the import put in context.
            Context.Rooms = null;
            Context.Sessions = null;
            Context.FloorPlans = null;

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

            AssertSampleInContext();
            // A session start time and an event's schedule text, markup included, must come back
            // from storage unchanged.
            Assert.Equal(new DateTime(2013, 7, 1, 11, 0, 0), Context.getSessionById(102).StartTime);
            Assert.Equal("09:00 - 17:30, 29.06.2013<br />08:00 - 08:45, 30.06.2013<br />", Context.getEventById(802).EventSchedulesXml);
        }

        [Fact]
        public void AnUpdateIsNeededUntilTodayIsValidated()
        {
            LoaderControler.ManageDatabase();
            // ValidateDataUpdating stores today's day of year under LAST_UPDATE_DAY, after which
            // the database counts as not empty and not due for an update.
            UpdateControler.ValidateDataUpdating();

            Assert.False(UpdateControler.EmptyDatabase());
            Assert.False(UpdateControler.NeedToBeUpdated());

            DataManager dataManager = new DataManager();
            DataStatusProperty property = dataManager.getPropertyByKey(PropertyKey.LAST_UPDATE_DAY);
            Assert.Equal(DateTime.Today.DayOfYear.ToString(), property.PropertyValue);
            // Any stored value other than today's day number makes an update due: a month earlier
            // gives a different number (day 15 against day 46, say), and a non-numeric value
            // counts as stale too.
            foreach (string stale in new[] { DateTime.Today.AddMonths(-1).DayOfYear.ToString(), "yesterday" })
            {
                property.PropertyValue = stale;
                dataManager.UpdateProperty(property);
                Assert.True(UpdateControler.NeedToBeUpdated());
            }

            // Validating again writes today's number back, so no update is due.
            UpdateControler.ValidateDataUpdating();
            Assert.False(UpdateControler.NeedToBeUpdated());
        }
    }
}
