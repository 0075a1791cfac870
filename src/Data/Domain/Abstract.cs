/*
 * Holds one abstract's text fields as plain settable properties; only AbstractId is numeric, while
 * TypeId and ProgramNumber are kept as strings.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Abstract
    {
        public int AbstractId { get; set; }
        public string Title { get; set; }
        public string Authors { get; set; }
        public string Body { get; set; }
        public string CategoryName { get; set; }
        public string TypeId { get; set; }
        public string TypeName { get; set; }
        public string Track { get; set; }
        public string Institutions { get; set; }
        public string Presenter { get; set; }
        public string ProgramNumber { get; set; }
        public string Prefix { get; set; }
    }
}
