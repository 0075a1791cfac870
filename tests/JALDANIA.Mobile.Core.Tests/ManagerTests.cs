/*
 * Exercises the static managers on the sample data that is imported before each test. The first
 * test reads counts and linked items, writes bookmark flags and a new website, then reloads the
 * context to see the flags. The second checks that a bookmark is stored once per type and id and
 * can be removed. The third writes a news row through its own connection and checks that
 * UpdateManager.UpdateNews changes it.
 */
using System.IO;
using System.Linq;
using JALDANIA.Mobile.Core.Context;
using SQLite;
using Xunit;

namespace JALDANIA.Mobile.Core.Tests
{
    public class ManagerTests
    {
        ClientDataContext context = ClientDataContext.Instance;

        public ManagerTests()
        {
            Sample.ImportAll();
        }

        [Fact]
        public void ManagersReadAndUpdateTheStoredItems()
        {
            // GetPresentation takes the stored row key ID, not PresentationId; presentation 201's
            // PresAbsno leads to abstract 301, presented by Marco Rossi.
            ClientPresentation presentation = PresentationManager.GetPresentation(context.getPresentationById(201).ID);
            ClientAbstract abstrct = AbstractManager.GetAbstractByAbsno(presentation.PresAbsno);
            Assert.Equal("Marco Rossi", abstrct.Presenter);
            Assert.Equal(abstrct.Title, AbstractManager.GetAbstract(abstrct.ID).Title);
            Assert.Equal(2, AbstractManager.GetAbstracts().Count);
            Assert.Equal(3, PresentationManager.GetPresentations().Count);
            Assert.Equal(5, PeopleManager.GetLinkedPeoples().Count);
            Assert.Equal(new[] { "Imaging track", "Newcomers" }, RoadmapManager.GetRoadmaps().Select(r => r.Name));
            Assert.Equal(3, RoadmapManager.GetRoadmapSession().Count);

            presentation.isBookmarked = true;
            PresentationManager.Update(presentation);
            abstrct.isBookmarked = true;
            AbstractManager.Update(abstrct);
            ClientSession session = SessionManager.GetSessions().First(s => s.SessionId == 103);
            session.isBookmarked = true;
            SessionManager.UpdateSession(session);
            ClientExhibitor exhibitor = ExhibitorManager.GetExhibitors().First(e => e.ExhibitorId == 602);
            exhibitor.isBookmarked = true;
            ExhibitorManager.UpdateExhibitor(exhibitor);
            // The later checks read the exhibitor again through GetExhibitor, so they test what
            // ExhibithorManager.UpdateExhibition stored, not this object in memory.
            exhibitor = ExhibitorManager.GetExhibitor(exhibitor.ID);
            exhibitor.Website = "http://cardiotech.example/booth";
            ExhibithorManager.UpdateExhibition(exhibitor);

            Assert.True(PresentationManager.GetPresentation(presentation.ID).isBookmarked);
            Assert.True(ExhibitorManager.GetExhibitor(exhibitor.ID).isBookmarked);
            Assert.Equal("http://cardiotech.example/booth", ExhibitorManager.GetExhibitor(exhibitor.ID).Website);
            // The session and abstract lists are reloaded here because the bookmark flags were
            // written only to storage, while the bookmarked lists are read from the context.
            LoaderControler.LoadSession();
            LoaderControler.LoadAbstract();
            Assert.Contains(context.getBookmarkedSession(), s => s.SessionId == 103);
            Assert.Contains(context.getBookmarkedAbstract(), a => a.AbstractId == 301);
        }

        [Fact]
        public void ABookmarkIsStoredOnceUntilRemoved()
        {
            UpdateManager.AddBookmark(new ClientBookmark(BookmarkType.Exhibitor, 601));
            // Adding the same type and id a second time must not create a second row, as the
            // Single check below requires.
            UpdateManager.AddBookmark(new ClientBookmark(BookmarkType.Exhibitor, 601));

            Assert.True(UpdateManager.IsBookmarked(new ClientBookmark(BookmarkType.Exhibitor, 601)));
            Assert.False(UpdateManager.IsBookmarked(new ClientBookmark(BookmarkType.Session, 601)));
            Assert.Single(UpdateManager.GetAllBookmark(), b => b.BookmarkId == 601);

            // Removal uses a new object with the same type and id, not the object that was added.
            UpdateManager.RemoveBookmark(new ClientBookmark(BookmarkType.Exhibitor, 601));
            Assert.False(UpdateManager.IsBookmarked(new ClientBookmark(BookmarkType.Exhibitor, 601)));
        }

        [Fact]
        public void UpdateNewsWritesBackTheStoredItem()
        {
            ClientNews news = new ClientNews { NotificationId = 1, Title = "Welcome" };
            // Opens the same file that DataManager uses, under the test home's Documents folder,
            // so the row inserted here is the one UpdateNews writes back.
            using (SQLiteConnection db = new SQLiteConnection(Path.Combine(Sample.Home, "Documents", "JaldaniaMobile.db3")))
            {
                // Insert gives news its row ID, which the final Get uses; Get throws if that row
                // is gone.
                db.Insert(news);
                news.MarkAsRead = true;
                UpdateManager.UpdateNews(news);
                Assert.True(db.Get<ClientNews>(news.ID).MarkAsRead);
            }
        }
    }
}
