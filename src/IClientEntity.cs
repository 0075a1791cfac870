/*
 * Declares a contract for client entities that expose a settable integer ID.
 */
namespace JALDANIA.Mobile.Core
{
    public interface IClientEntity
    {
        /// <summary>
        /// Implementers must provide both a getter and a setter.
        /// </summary>
        int ID { get; set; }
    }
}
