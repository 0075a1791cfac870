/*
 * Pairs one roadmap id with one session id; pairs can repeat either id.
 */
namespace JALDANIA.Mobile.Data.Domain
{
    public class RoadmapSession
    {
        public int RoadmapId { get; set; }
        public int SessionId { get; set; }
    }
}
