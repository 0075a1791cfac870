/*
 * Runs the update layer against a local web service. ServiceFixture starts ConferenceWebService on
 * a free loopback port once per test class. It then points the process-wide default web proxy at
 * that port, so requests made through WebRequest reach the service. Each test drives
 * UpdateControler or BackOfficeWebserviceConsumer and checks what lands in the shared
 * ClientDataContext singleton and in the database. One test swaps the proxy for a port with
 * nothing listening, then restores it so later tests still reach the service.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JALDANIA.Mobile.Core.Context;
using JALDANIA.Mobile.Stubs;
using Xunit;

namespace JALDANIA.Mobile.Core.Tests
{
    /// <summary>
    /// The web service stand-in, in-process on a free port, and every request proxied to it.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Public so OnlineTests can read the registered Android client ids straight from the
        /// running service.
        /// </summary>
        public ConferenceWebService Service;

        public ServiceFixture()
        {
            // One port number feeds both the service and the proxy address, so the two always
            // match.
            int port = FreePort();
            Service = new ConferenceWebService(port, Path.Combine(AppContext.BaseDirectory, "data"));
            Service.Start();
            // This default is static and process-wide, shared by every test in the assembly; test
            // parallelization is disabled in Sample.cs.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public static int FreePort()
        {
            // Port 0 asks the operating system for any unused port; LocalEndpoint after Start
            // gives the number it picked, and Stop frees it for the service.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            Service.Stop();
        }
    }

    public class OnlineTests : IClassFixture<ServiceFixture>
    {
        /// <summary>
        /// The singleton is shared with StorageTests and keeps whatever the previous test left, so
        /// tests that read lists first call ManageDatabase or ImportAll.
        /// </summary>
        ClientDataContext context = ClientDataContext.Instance;
        ConferenceWebService service;

        public OnlineTests(ServiceFixture fixture)
        {
            service = fixture.Service;
        }

        [Fact]
        public void EveryListIsRefreshedFromTheWebService()
        {
            // ManageDatabase first makes sure the tables exist; the update calls then run in the
            // same order ImportAll uses for the sample files.
            LoaderControler.ManageDatabase();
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

            // The downloaded lists must give the same counts as a local import of the sample
            // files.
            StorageTests.AssertSampleInContext();
            Assert.Equal(3, SessionManager.GetSessions().Count);
        }

        [Fact]
        public void AListTheServiceCannotGiveIsEmptiedAndTheStoredRowsStay()
        {
            Sample.ImportAll();
            // The saved proxy is replaced by one on a freshly probed, unbound port, so the
            // requests fail to connect; finally restores it even if an update throws.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ServiceFixture.FreePort());
            try
            {
                new UpdateControler().UpdateRoom();
                new UpdateControler().UpdateSession();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            // A failed download clears the in-memory list without deleting stored rows: LoadRoom
            // brings back the two imported rooms, and three sessions are still stored.
            Assert.Empty(context.Rooms);
            Assert.Empty(context.Sessions);
            LoaderControler.LoadRoom();
            Assert.Equal(2, context.Rooms.Count);
            Assert.Equal(3, SessionManager.GetSessions().Count);
        }

        [Fact]
        public void WebBookmarksReplaceThoseOfTheLastSync()
        {
            // Session 103 is marked as both a local and a web bookmark before the sync; the web
            // list used below holds only 101 and 102.
            Sample.ImportAll();
            ClientSession unlisted = context.getSessionById(103);
            unlisted.isBookmarked = true;
            unlisted.isWebBookmarked = true;
            SessionManager.UpdateSession(unlisted);

            // Afterwards the web-bookmarked list is exactly 101, 102 in that order; 101 is stored
            // with both flags set, and 103, absent from the web list, loses both, including the
            // local flag.
            UpdateControler.DeleteAndSaveWebBookmark("jdoe");

            Assert.Equal(new[] { 101, 102 }, context.getWebBookmarkedSession().Select(s => s.SessionId));
            ClientSession stored = SessionManager.GetSession(context.getSessionById(101).ID);
            Assert.True(stored.isBookmarked && stored.isWebBookmarked);
            stored = SessionManager.GetSession(unlisted.ID);
            Assert.False(stored.isBookmarked || stored.isWebBookmarked);
        }

        [Fact]
        public void ClientIdsAreRegisteredAndTheBackOfficeListsTheIosOnes()
        {
            // The Android id is checked on the service directly, while the iOS id is read back
            // through the back-office consumer, which must list exactly that one id.
            UpdateControler.SaveAndroidClientId("android-7");
            UpdateControler.SaveIosClientId("ios-7");

            Assert.Contains("android-7", service.AndroidClientIds);
            Assert.Equal(new[] { "ios-7" }, new BackOfficeWebserviceConsumer().consumeIosClientIds());
        }

        [Fact]
        public void TheExhibitionMapIsDownloadedAndPublished()
        {
            LoaderControler.ManageDatabase();

            // Exactly one image must end up in context, byte-equal to the floor_plan.jpg file in
            // the data folder the service was given.
            UpdateControler.UpdateExhibitionMap();

            byte[] expected = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "floor_plan.jpg"));
            Assert.Equal(expected, Assert.Single(context.Images).image);
        }
    }
}
