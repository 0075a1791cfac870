/*
 * Locally stored bookmark row with an auto-incremented ID, a type kept as an int and the
 * bookmarked item's id.
 */
using SQLite;
namespace JALDANIA.Mobile.Core
{
    public class ClientBookmark : IClientEntity
    {

        public ClientBookmark()
        {
        
        }
        public ClientBookmark(BookmarkType type,int itemId)
        {
            // The enum is stored as its integer value.
            this.BookmarkType = (int)type;
            this.BookmarkId = itemId;
        }
        public int BookmarkType { get; set; }

        public int BookmarkId { get; set; }

        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
    }
}
