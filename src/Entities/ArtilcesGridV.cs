namespace Portfolio.Entities
{
    /// <summary>
    /// Row of the ArtilcesGridV view: an article with its category's name.
    /// </summary>
    public class ArtilcesGridV : ArticleT
    {
        public string CategoryName { get; set; }
    }
}
