/*
 * A named List of Exhibition items, with no members added.
 */
using System.Collections.Generic;

namespace JALDANIA.Mobile.Data.Domain.Collection
{
    public class ExhibitionCollection : List<Exhibition>
    {
    }
}
