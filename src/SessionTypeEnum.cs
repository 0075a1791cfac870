namespace JALDANIA.Mobile.Core
{
    /// <summary>
    /// Defines values for common session types.
    /// </summary>
    public enum SessionTypeEnum
    {
        /// <summary>
        /// Oral Abstract session type.
        /// </summary>
        ORAL_ABSTRACT = 5
    }
}
