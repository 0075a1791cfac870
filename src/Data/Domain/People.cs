/*
 * Holds one person's id and names, plus the integer CountryId, Status and SystemId codes, which
 * read 0 when unset.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class People
    {
        public int PeopleId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int CountryId { get; set; }
        public int Status { get; set; }
        public int SystemId { get; set; }
    }
}
