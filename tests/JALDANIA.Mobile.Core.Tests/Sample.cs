/*
 * Imports the sample conference from XML files in the data folder beside the test binaries,
 * passing each as a stream to its UpdateControler method after ManageDatabase. A module
 * initializer points HOME at a fresh temp folder before any test runs, so the database is created
 * there. Parallel runs are off because the tests share that database, the ClientDataContext
 * singleton and the default web proxy.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using JALDANIA.Mobile.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALDANIA.Mobile.Core.Tests
{
    /// <summary>
    /// The sample conference of stubs/data, imported as the bundled streams of the app.
    /// </summary>
    static class Sample
    {
        /// <summary>
        /// A new GUID per run keeps this run's database apart from earlier ones.
        /// </summary>
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "jaldania-tests-" + Guid.NewGuid());

        [ModuleInitializer]
        internal static void PointPersonalFolder()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
        }

        public static Stream Open(string name)
        {
            // The name has no extension; ".xml" is appended, so "rooms" opens data/rooms.xml.
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "data", name + ".xml"));
        }

        public static void Import(Action<Stream> update, string name)
        {
            // The stream is disposed once the update returns, even if it throws.
            using (Stream stream = Open(name))
            {
                update(stream);
            }
        }

        public static void ImportAll()
        {
            LoaderControler.ManageDatabase();
            UpdateControler updater = new UpdateControler();
            Import(updater.UpdateRoom, "rooms");
            Import(updater.UpdateAffiliatedEvent, "events");
            Import(updater.UpdateSession, "sessions");
            Import(updater.UpdateSessionsTypes, "sessiontypes");
            Import(updater.UpdatePresentation, "presentations");
            Import(updater.UpdateAbstracts, "abstracts");
            Import(updater.UpdatePeoples, "peoples");
            Import(updater.UpdateLinkedPeoples, "linkedpeoples");
            Import(updater.UpdateExhibitors, "exhibitors");
            Import(updater.UpdateExhibition, "exhibitions");
            Import(updater.UpdateRoadmap, "roadmaps");
            Import(updater.UpdateRoadmapSession, "roadmapsession");
            Import(updater.UpdateTimeSlot, "timeslot");
            Import(updater.UpdateFloorPlanData, "floorplan");
            Import(updater.UpdateCoordinate, "coordinate");
        }
    }
}
