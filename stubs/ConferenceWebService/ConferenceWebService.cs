// Stand-in for the conference's web services (the programme lists, the website bookmarks, the push
// registrations and the exhibition map image), which can't be had here. It serves the files of a
// data folder whatever host name a request carries, so that a client is pointed at it as a proxy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;

namespace JALDANIA.Mobile.Stubs
{
    public class ConferenceWebService
    {
        HttpListener listener = new HttpListener();
        string dataFolder;

        public List<string> AndroidClientIds = new List<string>();
        public List<string> IosClientIds = new List<string>();

        public ConferenceWebService(int port, string dataFolder)
        {
            this.dataFolder = dataFolder;
            listener.Prefixes.Add("http://+:" + port + "/");
        }

        public static void Main(string[] args)
        {
            ConferenceWebService service = new ConferenceWebService(int.Parse(args[0]), args[1]);
            service.Start();
            Console.WriteLine("Serving " + args[1] + " on port " + args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (HttpListenerException)
            {
                return;
            }
            using (HttpListenerResponse response = context.Response)
            {
                // One request a connection: the listener may close a kept-alive connection that a
                // client is about to reuse.
                response.KeepAlive = false;
                string name = context.Request.Url.Segments.Last();
                if (context.Request.HttpMethod == "POST")
                {
                    string posted = (string)new DataContractSerializer(typeof(string)).ReadObject(context.Request.InputStream);
                    if (name == "bookmark")
                    {
                        Write(response, WebBookmarks(posted));
                    }
                    else if (name == "androidid" || name == "iosid")
                    {
                        List<string> ids = name == "iosid" ? IosClientIds : AndroidClientIds;
                        lock (ids)
                        {
                            ids.Add(posted);
                        }
                    }
                    else
                    {
                        response.StatusCode = 404;
                    }
                }
                else if (name == "iosclients")
                {
                    lock (IosClientIds)
                    {
                        Write(response, new List<string>(IosClientIds));
                    }
                }
                else
                {
                    string file = Path.Combine(dataFolder, Path.HasExtension(name) ? name : name + ".xml");
                    if (File.Exists(file))
                    {
                        byte[] content = File.ReadAllBytes(file);
                        response.ContentType = Path.GetExtension(file) == ".jpg" ? "image/jpeg" : "application/xml";
                        response.OutputStream.Write(content, 0, content.Length);
                    }
                    else
                    {
                        response.StatusCode = 404;
                    }
                }
            }
        }

        /// <summary>
        /// The session ids bookmarked on the website by a user: the lines of webbookmarks.txt read
        /// "USER ID ID ...".
        /// </summary>
        List<int> WebBookmarks(string user)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(dataFolder, "webbookmarks.txt")))
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0 && words[0] == user)
                {
                    return words.Skip(1).Select(int.Parse).ToList();
                }
            }
            return new List<int>();
        }

        static void Write<T>(HttpListenerResponse response, T value)
        {
            response.ContentType = "application/xml";
            new DataContractSerializer(typeof(T)).WriteObject(response.OutputStream, value);
        }
    }
}
