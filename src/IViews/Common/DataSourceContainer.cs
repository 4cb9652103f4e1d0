namespace Portfolio.IViews.Common
{
    /// <summary>
    /// What a list control binds: the items, the names of their text and value fields and the value to select.
    /// </summary>
    public class DataSourceContainer
    {
        public object DataSource { get; set; }
        public string DataTextFieldName { get; set; }
        public string DataValueFieldName { get; set; }
        public int? DataSelectedValue { get; set; }
    }
}
