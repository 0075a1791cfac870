/*
 * Carries a PeopleId together with SessionId and PresentationId; every field, ids and codes alike,
 * is an int, so an unset one reads 0.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class LinkedPeople
    {
        public int LinkedPeopleId { get; set; }
        public int PeopleId { get; set; }
        public int SessionId { get; set; }
        public int PresentationId { get; set; }
        public int TypeId { get; set; }
        public int PeopleDescriptionId { get; set; }
        public int ConfirmationId { get; set; }
        public int Order { get; set; }
        public int Status { get; set; }
        public int SystemId { get; set; }
    }
}
