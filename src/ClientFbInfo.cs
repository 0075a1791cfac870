/*
 * Declares an empty class whose only member is a public parameterless constructor.
 */
namespace JALDANIA.Mobile.Core
{
   public class ClientFbInfo
    {
       public ClientFbInfo() { }
    }
}
