/*
 * Treats two DateTime values as equal when their calendar dates match, ignoring time of day.
 */
using System;
using System.Collections;
using System.Collections.Generic;

internal class DateEqualityComparer : IEqualityComparer<DateTime>
{
    #region IEqualityComparer<DateTime> Members

    public bool Equals(DateTime x, DateTime y)
    {
        return x.Date == y.Date;
    }

    /// <summary>
    /// Hashes only the date, so 9:00 and 17:30 on one day collide.
    /// </summary>
    public int GetHashCode(DateTime obj)
    {
        return obj.Date.GetHashCode();
    }

    #endregion
}
