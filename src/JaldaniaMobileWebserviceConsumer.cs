/*
 * Fetches each kind of conference data from a remote XML service and sends bookmark and device-id
 * requests to it, with one blocking HTTP round trip per call. Every fetch method follows the same
 * path: build an HttpWebRequest for a fixed address, send a GET, and turn the response body into a
 * typed collection with DataContractSerializer. The three posting methods wrap one string in the
 * DataContract string element and send it as XML, then either read back a list of integers or just
 * close the response. The class keeps no state, so calls can be made in any order. Every failure
 * surfaces as a WebServiceNotWorkingException with the original exception as its inner one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Security;
using JALDANIA.Mobile.Data.Domain.Collection;

namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Has no fields; an instance only groups the calls, so one instance can be reused, or a new
    /// one made for each call, with the same effect.
    /// </summary>
    public class JaldaniaMobileWebserviceConsumer
    {
        public JaldaniaMobileWebserviceConsumer()
        {
        }

        /// <summary>
        /// Returns the session collection read from the sessions resource; every consume method
        /// below repeats these steps with its own address and collection type.
        /// </summary>
        public SessionCollection consumeSession()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                SessionCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/sessions") as HttpWebRequest;
                // GetResponse on the next line sends the request and blocks until the reply
                // headers arrive.
                request.Method = "GET";
                // GetResponse throws a WebException both for connection failures and for error
                // status codes such as 404 or 500, so the code inside this block sees only
                // non-error replies; disposing the response closes its stream and frees the
                // connection.
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    // The serializer is built for the exact collection type, so the root element
                    // name and namespace in the body must match that type's data contract, or
                    // ReadObject throws a SerializationException.
                    DataContractSerializer obj = new DataContractSerializer(typeof(SessionCollection));
                    // ReadObject reads the whole document from the stream before it returns, which
                    // is why the object is still usable after the using block disposes the
                    // response.
                    lsession= (SessionCollection)obj.ReadObject(response.GetResponseStream());

                }
                // The response is already closed at this point, and the returned collection does
                // not depend on it.
                return lsession;
            }
            catch (Exception e)
            {
                // Network, HTTP status and deserialization errors all come out as this one
                // exception type with the same message text, so callers can tell them apart only
                // by looking at InnerException.
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Returns rooms from the rooms resource, using the same GET-and-deserialize steps as
        /// consumeSession.
        /// </summary>
        public RoomCollection consumeRooms()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                RoomCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/rooms") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(RoomCollection));
                    lsession = (RoomCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Session types, by the same steps; the root of the reply must match
        /// SessionTypeCollection.
        /// </summary>
        public SessionTypeCollection consumeSessionTypes()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                SessionTypeCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/sessiontypes") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(SessionTypeCollection));
                    lsession = (SessionTypeCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Presentations from the presentations resource, with the same steps and the same error
        /// wrapping.
        /// </summary>
        public PresentationCollection consumePresentations()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                PresentationCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/presentations") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(PresentationCollection));
                    lsession = (PresentationCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }

        /// <summary>
        /// Abstracts; like every fetch here, it blocks the calling thread until the whole reply has
        /// been read.
        /// </summary>
        public AbstractCollection consumeAbstract()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                AbstractCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/abstracts") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(AbstractCollection));
                    lsession = (AbstractCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// People from the peoples resource, by the same steps.
        /// </summary>
        public PeopleCollection consumePeople()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                PeopleCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/peoples") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(PeopleCollection));
                    lsession = (PeopleCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Linked people, by the same steps, read into a LinkedPeopleCollection.
        /// </summary>
        public LinkedPeopleCollection consumeLinkedPeople()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                LinkedPeopleCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/linkedpeoples") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(LinkedPeopleCollection));
                    lsession = (LinkedPeopleCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Exhibitors, by the same steps.
        /// </summary>
        public ExhibitorCollection consumeExhibitor()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                ExhibitorCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/exhibitors") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(ExhibitorCollection));
                    lsession = (ExhibitorCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
         /// <summary>
         /// Exhibitions, by the same steps.
         /// </summary>
         public ExhibitionCollection consumeExhibition()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                ExhibitionCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/exhibitions") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(ExhibitionCollection));
                    lsession = (ExhibitionCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Roadmaps, by the same steps.
        /// </summary>
        public RoadmapCollection consumeRoadmap()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                RoadmapCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/roadmaps") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(RoadmapCollection));
                    lsession = (RoadmapCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Roadmap sessions from the roadmapsession resource, by the same steps.
        /// </summary>
        public RoadmapSessionCollection consumeRoadmapSession()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                RoadmapSessionCollection lsession = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/roadmapsession") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(RoadmapSessionCollection));
                    lsession = (RoadmapSessionCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Affiliated events; this is the only fetch whose address uses the Event service path
        /// rather than the JaldaniaMobile one, but parsing and error handling are the same.
        /// </summary>
        public AffiliatedEventCollection consumeAffiliatedEvent()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                AffiliatedEventCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/Event/Events.svc/events") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(AffiliatedEventCollection));
                    lsession = (AffiliatedEventCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Time slots, by the same steps.
        /// </summary>
        public TimeSlotCollection consumeTimeSlot()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                TimeSlotCollection lsession = null;

                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/timeslot") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(TimeSlotCollection));
                    lsession = (TimeSlotCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Floor plans, by the same steps.
        /// </summary>
        public FloorPlanCollection consumeFloorPlan()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                FloorPlanCollection lsession = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/floorplan") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(FloorPlanCollection));
                    lsession = (FloorPlanCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Coordinates, by the same steps; no fetch method depends on another, so they can be
        /// called in any order.
        /// </summary>
        public CoordinateCollection consumeCoordinate()
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                CoordinateCollection lsession = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/coordinate") as HttpWebRequest;
                request.Method = "GET";
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    DataContractSerializer obj = new DataContractSerializer(typeof(CoordinateCollection));
                    lsession = (CoordinateCollection)obj.ReadObject(response.GetResponseStream());

                }
                return lsession;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }
        }
        /// <summary>
        /// Posts a user name and returns the list of integers the service sends back. Because a
        /// request body is written first, the steps must run in this order: set the method, content
        /// type and length, write and close the request stream, and only then get the response.
        /// </summary>
        public List<int> invokeBookmark(string username)
        {
            try
            {
                HttpWebRequest request = null;
                HttpWebResponse response = null;
                List<int> pList = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/bookmark") as HttpWebRequest;
                request.Method = "POST";
                // SecurityElement.Escape replaces <, >, &, " and ' with XML entities, so a name
                // such as a&b is sent as a&amp;b and cannot break the element it is placed in.
                string data = SecurityElement.Escape(username); 
                // The body is the DataContract form of a single string, a string element in the
                // serialization namespace, which a DataContractSerializer on the receiving side
                // reads back as a plain string value.
                byte[] byteData = UTF8Encoding.UTF8.GetBytes("<string xmlns='http://schemas.microsoft.com/2003/10/Serialization/'>" + data+ "</string>");
               
                request.ContentType = "application/xml";
                // ContentLength is the byte count after UTF-8 encoding, not the name's character
                // count, so a non-ASCII character such as é adds two bytes; it has to be set
                // before GetRequestStream is called.
                request.ContentLength = byteData.Length;

                // Disposing the request stream here completes the body, and GetResponse is called
                // only after that.
                using (Stream postData = request.GetRequestStream())
                {
                    postData.Write(byteData, 0, byteData.Length);
                }
                using (response = request.GetResponse() as HttpWebResponse)
                {

                    // The reply is read as a DataContract list of ints, so its root must be the
                    // serializer's array form for int; an empty list element in the reply gives an
                    // empty List.
                    DataContractSerializer obj = new DataContractSerializer(typeof(List<int>));
                    pList = (List<int>)obj.ReadObject(response.GetResponseStream());

                }
                return pList;
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }

        }
        /// <summary>
        /// Registers a device id with the service, using the same escaped string body as
        /// invokeBookmark. Nothing is read from the reply, and Close releases the response and its
        /// connection; an error status still throws inside GetResponse and is wrapped below.
        /// </summary>
        public void invokeAddAndroidClientId(string clientId)
        {
            try
            {
                HttpWebRequest request = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/androidid") as HttpWebRequest;
                request.Method = "POST";
                string data = SecurityElement.Escape(clientId);
                byte[] byteData = UTF8Encoding.UTF8.GetBytes("<string xmlns='http://schemas.microsoft.com/2003/10/Serialization/'>" + data + "</string>");

                request.ContentType = "application/xml";
                request.ContentLength = byteData.Length;

                using (Stream postData = request.GetRequestStream())
                {
                    postData.Write(byteData, 0, byteData.Length);
                }
                request.GetResponse().Close();
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }

        }
        /// <summary>
        /// Works like invokeAddAndroidClientId but posts to the iosid resource; the two methods
        /// differ only in address.
        /// </summary>
        public void invokeAddIosClientId(string clientId)
        {
            try
            {
                HttpWebRequest request = null;
                request = WebRequest.Create("http://api.conference.example/JaldaniaMobile/JaldaniaMobile.svc/iosid") as HttpWebRequest;
                request.Method = "POST";
                string data = SecurityElement.Escape(clientId);
                byte[] byteData = UTF8Encoding.UTF8.GetBytes("<string xmlns='http://schemas.microsoft.com/2003/10/Serialization/'>" + data + "</string>");

                request.ContentType = "application/xml";
                request.ContentLength = byteData.Length;

                using (Stream postData = request.GetRequestStream())
                {
                    postData.Write(byteData, 0, byteData.Length);
                }
                request.GetResponse().Close();
            }
            catch (Exception e)
            {
                throw new WebServiceNotWorkingException("webservice not working", e);
            }

        }
    }
}
