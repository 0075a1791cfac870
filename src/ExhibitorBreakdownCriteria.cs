namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Defines the various ways in which exhibitors are
    /// asked for lists broken down by various criteria.
    /// </summary>
    public enum ExhibitorBreakdownCriteria
    {
        /// <summary>
        /// Indicates the request is using first letton of
        /// last name to sort.
        /// </summary>
        FirstLetter,

        /// <summary>
        /// Indicates the request is using category to sort.
        /// </summary>
        Category,

        /// <summary>
        /// Indicates the request is using search results.
        /// </summary>
        SearchList
    }
}
