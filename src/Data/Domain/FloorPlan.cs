/*
 * Names a map by its integer MapId and a file path string.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class FloorPlan
    {
        public int MapId { get; set; }
        public string Name { get; set; }
        public string FilePath { get; set; }
    }
}
