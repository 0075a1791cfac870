/*
 * Pairs an integer SessionTypeId with its text Description.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class SessionType
    {
        public int SessionTypeId { get; set; }
        public string Description { get; set; }
    }
}
