namespace JALDANIA.Mobile.Core.Context
{
    /// <summary>
    /// Defines the various ways in which sessions can be asked
    /// for lists broken down by various criteria.
    /// </summary>
    public enum SessionBreakdownCriteria
    {
        /// <summary>
        /// Breaks sessions down by session type.
        /// </summary>
        SessionType,

        /// <summary>
        /// Breaks sessions down by room number.
        /// </summary>
        RoomNumber,

        /// <summary>
        /// Breaks sessions down by start time on the day requested
        /// by session start time.
        /// </summary>
        StartTime,

        /// <summary>
        /// Shows sessions that are bookmarked.
        /// </summary>
        BookmarkDay,

        /// <summary>
        /// Shows sessions that are results of a search.
        /// </summary>
        SearchList,

        /// <summary>
        /// Indicates that sessions should be given based on
        /// the people associated with them.
        /// </summary>
        SessionPeople
    }
}
