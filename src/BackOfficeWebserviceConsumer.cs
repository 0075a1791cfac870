/*
 * Sends an HTTP GET to a fixed web service address and reads the response body as a data-contract
 * List<String> of client ids. Network and deserialization errors reach the caller unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Runtime.Serialization;

namespace JALDANIA.Mobile.Core
{
    public class BackOfficeWebserviceConsumer
    {   
        public BackOfficeWebserviceConsumer()
        { 
        
        }
        
        public List<String> consumeIosClientIds() 
        {
            HttpWebRequest httpReq = null;
            HttpWebResponse httpResp = null;
            List<String> iosClientIds=null;
            
			httpReq = WebRequest.Create("http://webservices.events.example/JaldaniaMobile/JaldaniaMobile.svc/iosclients") as HttpWebRequest;
			httpReq.Method = "GET";
	
            using (httpResp = httpReq.GetResponse() as HttpWebResponse) 
            {
                DataContractSerializer deserializer = new DataContractSerializer(typeof(List<String>));            
               	// ReadObject has to run inside the using block, because disposing the response
               	// closes the stream it reads from.
               	iosClientIds = (List<String>)deserializer.ReadObject(httpResp.GetResponseStream());                
            }
            return iosClientIds;
        }        
    }
}
