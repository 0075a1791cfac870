/*
 * Holds the fixed web service addresses, the conference day numbers with their display labels, and
 * the text used for sharing posts, all as class-level values read without making an instance. The
 * fetch and post methods of the web service consumer build their own address strings, so editing
 * an address here does not change those requests.
 */
using System.Collections.Generic;

namespace JALDANIA.Mobile.Core
{
    public class Constants
    {
        /// <summary>
        /// Each address ends in a resource segment; the consumer issues GET to the collection
        /// resources and POST to the bookmark, androidid and iosid ones.
        /// </summary>
        public const string SessionsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/sessions";
        public const string RoomsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/rooms";
        public const string SessionsTypesDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/sessiontypes";
        public const string PresentationsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/presentations";
        public const string AbstractsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/abstracts";
        public const string PeoplesDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/peoples";
        public const string LinkedPeoplesDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/linkedpeoples";
        public const string ExhibitorsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/exhibitors";
        public const string ExhibitionsDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/exhibitions";
        public const string RoadmapDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/roadmaps";
        public const string RoadmapSessionDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/roadmapsession";
        public const string TimeSlotDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/timeslot";
        public const string BookmarkDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/bookmark";
        public const string AndroidDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/androidid";
        public const string IosDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/iosid";
        public const string AffiliatedEventDataUrl = "http://api.conference.example/Event/Events.svc/events";
        public const string FloorPlanDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/floorplan";
        public const string CoordinateDataUrl = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/coordinate";
        public const string GetAllIosClientId = "http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/iosclients";
        /// <summary>
        /// FirstDay and LastDay hold the first and last entries of SessionDays, where the numbers
        /// run 30 and then 1, 2, 3, so comparing them as ordered integers finds FirstDay greater
        /// than LastDay.
        /// </summary>
        public const int FirstDay = 30;
        public const int LastDay = 3;
        /// <summary>
        /// SessionDays and SessionDaysDescription are matched by index, so position 0 gives day 30
        /// and its label, and both lists must keep the same length and order; the fields are
        /// readonly references to lists whose items can still be changed at run time.
        /// </summary>
        public static readonly IList<int> SessionDays = new List<int>( new int[] { 30, 1, 2, 3 });
        public static readonly IList<string> SessionDaysDescription = new List<string>(new string[] { "30th June 2013", "1st July 2013", "2nd July 2013", "3rd July 2013" });
        public const string FbMsgCaption = "www.conference.example";
        public const string FbMsgLink = "http://app.conference.example";
        public const string FbMsgImageLink = "http://www.conference.example/WebContent/Image/app_icon.png";
        public const string GoogleCloudAppId = "YOUR_GCM_SENDER_ID";
        public const bool isAppClosed = true;
    }
}
