using System;

namespace Portfolio.Entities
{
    /// <summary>
    /// Row of the ArticleCategoryT table; ArticleCategoryIDID is the parent category, null at the top level.
    /// </summary>
    public class ArticleCategoryT
    {
        public int ArticleCategoryID { get; set; }
        public int? ArticleCategoryIDID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int SeqCategory { get; set; }
        public short Status { get; set; }
        public bool ActiveFlag { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
