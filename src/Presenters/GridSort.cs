using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Portfolio.Presenters
{
    /// <summary>
    /// Orders grid rows by the property that the grid's sort expression names; an expression that
    /// names no property leaves the order as it is.
    /// </summary>
    internal static class GridSort
    {
        public static IList<T> Sort<T>(IList<T> rows, string sortExpression, string sortDirection)
        {
            PropertyInfo property = string.IsNullOrEmpty(sortExpression) ? null : typeof(T).GetProperty(sortExpression);
            if (property == null)
                return rows;
            if (sortDirection == "Descending")
                return rows.OrderByDescending(r => property.GetValue(r, null)).ToList();
            return rows.OrderBy(r => property.GetValue(r, null)).ToList();
        }
    }
}
