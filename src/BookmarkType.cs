namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// The kinds of item that can be bookmarked; ClientBookmark stores the value as an int.
    /// </summary>
    public enum BookmarkType
    {
        Session,
        Presentation,
        Abstract,
        Exhibitor
    }
}
