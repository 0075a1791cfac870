/*
 * Names a roadmap by integer id; RoadmapSession pairs it with sessions.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class Roadmap
    {
        public int RoadmapId { get; set; }
        public string Name { get; set; }
    }
}
