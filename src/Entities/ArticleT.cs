/*
 * Carries one article between the edit form and ArticleBL: Insert sends every property except
 * ArticleID, and Update sends all of them, using ArticleID to select the row.
 */
using System;

namespace Portfolio.Entities
{
    /// <summary>
    /// Row of the ArticleT table.
    /// </summary>
    public class ArticleT
    {
        public int ArticleID { get; set; }
        public int ArticleCategoryID { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Text { get; set; }
        public short Status { get; set; }
        public bool ActiveFlag { get; set; }
        public DateTime RegisterDate { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
