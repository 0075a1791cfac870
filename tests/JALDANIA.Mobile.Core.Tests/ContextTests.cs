/*
 * Checks the lookups and searches of ClientDataContext.Instance against the sample data. xUnit
 * builds a new class instance for each test, so Sample.ImportAll runs before every test. The
 * expected ids, names and fallbacks below are tied to that sample set.
 */
using System.Linq;
using JALDANIA.Mobile.Core.Context;
using Xunit;

namespace JALDANIA.Mobile.Core.Tests
{
    public class ContextTests
    {
        ClientDataContext context = ClientDataContext.Instance;

        public ContextTests()
        {
            Sample.ImportAll();
        }

        /// <summary>
        /// Turns the sessions into an id array so that Assert.Equal compares the ids in order.
        /// </summary>
        static int[] SessionIds(System.Collections.Generic.IEnumerable<ClientSession> sessions)
        {
            return sessions.Select(s => s.SessionId).ToArray();
        }

        [Fact]
        public void LookupsFollowTheLinksBetweenTheLists()
        {
            // Each check follows links across lists; for example, session 101 gives a RoomId whose
            // room is named Hall A.
            Assert.Equal("Hall A", context.getRoomById(context.getSessionById(101).RoomId).Name);
            Assert.Equal("Oral Abstract", context.getSessionTypeById(5).Description);
            Assert.Equal(new[] { "Smith" }, context.getChair(101).Select(p => p.LastName));
            Assert.Equal(new[] { "Rossi" }, context.getSpeaker(201).Select(p => p.LastName));
            Assert.Equal(new[] { 102 }, SessionIds(context.getSessionChairedBy(402)));
            Assert.Equal(new[] { 102 }, SessionIds(context.getSessionPresentedBy(403)));
            Assert.Equal(102, context.getSessionByAbstract(context.getAbstractById(301)).SessionId);
            // Roadmap 702 links to sessions 101 and 103, and they come back in that order.
            Assert.Equal(new[] { 101, 103 }, SessionIds(context.getSessionByRoadmap(context.Roadmap.First(r => r.RoadmapId == 702))));
            Assert.Equal(new[] { 201, 202 }, context.getPresentationsBySessionId(102).Select(p => p.PresentationId));
            Assert.Equal("A12", context.getExhibitionBoothNumber(601));
            Assert.Equal("Exhibition hall", context.getFloorPlanById(1).Name);
            Assert.Equal(120, context.getCoordinateByIdAndType(601, 1).X);
            // The ordered list puts event 802 before 801, so the order is not by ascending id.
            Assert.Equal(new[] { 802, 801 }, context.getOrderedAffiliatedEvent().Select(e => e.EventId));
            Assert.Equal("12:45 - 13:45, 01.07.2013<br />", context.getEventById(801).EventSchedulesXml);
        }

        [Fact]
        public void LookupsOfMissingItemsGiveTheirFallbacks()
        {
            // Missing ids give different fallbacks: a placeholder room, an empty session type,
            // null for a session, an abstract titled Error and null for a floor plan, so callers
            // must handle each kind.
            Assert.Equal("Unknow Room", context.getRoomById(99).Name);
            Assert.Equal(0, context.getSessionTypeById(99).SessionTypeId);
            Assert.Null(context.getSessionById(99));
            Assert.Equal("Error", context.getAbstractById(99).Title);
            Assert.Null(context.getSessionByAbstract(new ClientAbstract { AbstractId = 99 }));
            Assert.Equal("", context.getExhibitionBoothNumber(603));
            Assert.Null(context.getFloorPlanById(99));
            ClientCoordinate origin = context.getCoordinateByIdAndType(603, 1);
            // A missing coordinate comes back at 0, 0 but keeps the requested type 1.
            Assert.Equal(new[] { 0, 0, 1 }, new[] { origin.X, origin.Y, origin.IdType });
        }

        [Fact]
        public void SearchesMatchTextAndPeopleWhateverTheCase()
        {
            // CARDIAC in capitals still finds session 102, and the lowercase full name anna smith
            // finds session 101.
            Assert.Equal(new[] { 102 }, SessionIds(context.searchIntoSession("CARDIAC")));
            Assert.Equal(new[] { 101 }, SessionIds(context.searchIntoSession("anna smith")));
            Assert.Equal(new[] { "CardioTech" }, context.searchIntoExhibitor("tech").Select(e => e.Name));
            Assert.Equal(new[] { 301 }, context.searchIntoAbstract("fibrosis").Select(a => a.AbstractId));
            // The hyphenated fragment o-2 finds abstract 302.
            Assert.Equal(new[] { 302 }, context.searchIntoAbstract("o-2").Select(a => a.AbstractId));
            Assert.Equal(new[] { 403 }, context.searchIntoPeople("Lena").Select(p => p.PeopleId));
            Assert.Empty(context.searchIntoExhibitor("nothing like it"));
        }
    }
}
