namespace Portfolio.Entities
{
    /// <summary>
    /// Row of the MenuTopView view: an active, published top-level category.
    /// </summary>
    public class MenuTopView
    {
        public int MenuItemID { get; set; }
        public string Name { get; set; }
    }
}
