namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Defines the various ways in which abstracts can be asked
    /// for lists broken down by various criteria.
    /// </summary>
    public enum AbstractBreakdownCriteria
    {
        /// <summary>
        /// Breaks abstracts down by track.
        /// </summary>
        Track,

        /// <summary>
        /// Breaks abstracts down by category.
        /// </summary>
        Category,

        /// <summary>
        /// Breaks abstracts down by abstract type.
        /// </summary>
        Types,

        /// <summary>
        /// Shows abstracts that are bookmarked.
        /// </summary>
        Bookmark,

        /// <summary>
        /// Shows abstracts that are results of a search.
        /// </summary>
        SearchList
    }
}
