/*
 * Holds an exhibitor's integer id and its name, contact email and website as text.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Exhibitor
    {
        public int ExhibitorId { get; set; }
        public string Name { get; set; }
        public string ContactEmail { get; set; }
        public string Website { get; set; }
    }
}
