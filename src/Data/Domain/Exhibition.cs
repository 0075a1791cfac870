/*
 * Links an exhibitor id to a text booth number, such as A12, and a location.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Exhibition
    {
        public int ExhibitorId { get; set; }
        public string Name { get; set; }
        public string BoothNumber { get; set; }
        public int LocationId { get; set; }
    }
}
