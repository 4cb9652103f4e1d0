using Portfolio.BL.Dictionary;
using Portfolio.IViews.Common;

namespace Portfolio.Presenters
{
    /// <summary>
    /// The lists that the admin views' drop-downs bind.
    /// </summary>
    internal static class DataSources
    {
        /// <summary>
        /// The sizes offered for a grid page, as both text and value.
        /// </summary>
        private static readonly int[] PageSizeList = { 5, 10, 20, 50 };

        /// <summary>
        /// The grids' own PageSize, which the page size lists start on.
        /// </summary>
        private const int DefaultPageSize = 10;

        public static DataSourceContainer Categories(object categories, int? selected)
        {
            return new DataSourceContainer { DataSource = categories, DataTextFieldName = "Name", DataValueFieldName = "ArticleCategoryID", DataSelectedValue = selected };
        }

        public static DataSourceContainer Status(int? selected)
        {
            return new DataSourceContainer { DataSource = CommonDictionary.Instance.GetStatusDictionary(), DataTextFieldName = "Value", DataValueFieldName = "Key", DataSelectedValue = selected };
        }

        public static DataSourceContainer Active()
        {
            return new DataSourceContainer { DataSource = CommonDictionary.Instance.GetActiveDictionary(), DataTextFieldName = "Value", DataValueFieldName = "Key" };
        }

        public static DataSourceContainer PageSizes()
        {
            return new DataSourceContainer { DataSource = PageSizeList, DataSelectedValue = DefaultPageSize };
        }
    }
}
