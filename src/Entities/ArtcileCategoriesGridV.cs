namespace Portfolio.Entities
{
    /// <summary>
    /// Row of the ArtcileCategoriesGridV view: a category with its parent's name.
    /// </summary>
    public class ArtcileCategoriesGridV : ArticleCategoryT
    {
        public string ParentName { get; set; }
    }
}
