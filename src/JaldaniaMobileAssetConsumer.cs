/*
 * Deserializes a data-contract object of type T from a stream the caller supplies. Any failure
 * becomes WebServiceNotWorkingException, with the original kept as the inner exception.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace JALDANIA.Mobile.Core
{
    public class JaldaniaMobileAssetConsumer
    {   
        public JaldaniaMobileAssetConsumer()
        { 
        
        }
        
        public T consume<T>(Stream stream)
        {
			try
			{
            	DataContractSerializer deserializer = new DataContractSerializer(typeof(T));            
            	// The stream is not closed here, so the caller stays responsible for it.
            	return (T)deserializer.ReadObject(stream);
            }
			catch (Exception e)
			{
				throw new WebServiceNotWorkingException("webservice not working", e);
			}
        }        
    }
}
