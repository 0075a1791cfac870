namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// An enumeration describing all possible property keys.
    /// </summary>
    public enum PropertyKey
    {
        /// <summary>
        /// The day of year of the last update made.
        /// </summary>
        LAST_UPDATE_DAY = 1,

        /// <summary>
        /// The status of the last update.
        /// </summary>
        LAST_UPDATE_STATUS = 2
    }
}
