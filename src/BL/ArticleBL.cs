/*
 * Maps rows of the article view to ArtilcesGridV objects and writes ArticleT rows, all through
 * DataAccess with values bound in order as @p0, @p1 and so on. Read is the row mapper shared by
 * every view query, and First reduces a result list to its first row or null for the two "newest"
 * lookups, which add the Published filter and keep the latest RegisterDate. Writes go through
 * Scalar when the new id is needed (Insert) and through Execute otherwise (Update, Delete).
 */
using System;
using System.Collections.Generic;
using System.Data;
using Portfolio.Entities;

namespace Portfolio.BL
{
    /// <summary>
    /// Reads and writes articles: ArticleT, and the ArtilcesGridV and MenuTopView views.
    /// </summary>
    public static class ArticleBL
    {
        /// <summary>
        /// It is appended after a WHERE clause, so it has to start with AND; it keeps only rows
        /// with ActiveFlag 1 and Status 1, the status code that CommonDictionary lists second.
        /// </summary>
        private const string Published = " AND ActiveFlag = 1 AND Status = 1";

        /// <summary>
        /// Builds one article from the reader's current row; DataAccess.Query calls it once per
        /// row. Text columns go through "as string", so a NULL there gives null, while the id,
        /// status, flag and date columns are converted and expect a value; Convert.ToDateTime
        /// parses the date text that DataAccess writes.
        /// </summary>
        private static ArtilcesGridV Read(IDataRecord r)
        {
            ArtilcesGridV a = new ArtilcesGridV();
            a.ArticleID = Convert.ToInt32(r["ArticleID"]);
            a.ArticleCategoryID = Convert.ToInt32(r["ArticleCategoryID"]);
            a.Title = r["Title"] as string;
            a.SubTitle = r["SubTitle"] as string;
            a.Text = r["Text"] as string;
            a.Status = Convert.ToInt16(r["Status"]);
            a.ActiveFlag = Convert.ToBoolean(r["ActiveFlag"]);
            a.RegisterDate = Convert.ToDateTime(r["RegisterDate"]);
            a.ModifiedDate = Convert.ToDateTime(r["ModifiedDate"]);
            a.CategoryName = r["CategoryName"] as string;
            return a;
        }

        /// <summary>
        /// Maps only the two selected columns, inline, and returns the menu items in SeqCategory
        /// order.
        /// </summary>
        public static IList<MenuTopView> GetMenuTop()
        {
            return DataAccess.Query("SELECT MenuItemID, Name FROM MenuTopView ORDER BY SeqCategory", delegate(IDataRecord r)
            {
                MenuTopView m = new MenuTopView();
                m.MenuItemID = Convert.ToInt32(r["MenuItemID"]);
                m.Name = r["Name"] as string;
                return m;
            });
        }

        /// <summary>
        /// The newest active, published article of the category, or null.
        /// </summary>
        public static ArtilcesGridV GetNewestArticle(int articleCategoryID)
        {
            // ORDER BY RegisterDate DESC with LIMIT 1 keeps just the latest matching article, and
            // First turns an empty result into null.
            return First("SELECT * FROM ArtilcesGridV WHERE ArticleCategoryID = @p0" + Published + " ORDER BY RegisterDate DESC LIMIT 1", articleCategoryID);
        }

        /// <summary>
        /// The newest active, published article filed under one of the category's sub-categories, or null.
        /// </summary>
        public static ArtilcesGridV GetNewestSubArticle(int articleCategoryID)
        {
            // ArticleCategoryIDID is the parent column, so the subquery yields the ids of the
            // category's children and articles filed directly under the category itself are not
            // matched. For example, category 3 with children 7 and 8 matches only articles filed
            // under 7 or 8.
            return First("SELECT * FROM ArtilcesGridV WHERE ArticleCategoryID IN (SELECT ArticleCategoryID FROM ArticleCategoryT WHERE ArticleCategoryIDID = @p0)"
                + Published + " ORDER BY RegisterDate DESC LIMIT 1", articleCategoryID);
        }

        private static ArtilcesGridV First(string sql, int articleCategoryID)
        {
            List<ArtilcesGridV> rows = DataAccess.Query(sql, Read, articleCategoryID);
            // An empty result gives null rather than an exception.
            return rows.Count > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The article's row as a list: empty when there is no such article.
        /// </summary>
        public static List<ArtilcesGridV> GetArticle(int articleID)
        {
            return DataAccess.Query("SELECT * FROM ArtilcesGridV WHERE ArticleID = @p0", Read, articleID);
        }

        /// <summary>
        /// Articles whose title contains the text; a null filter matches every row.
        /// </summary>
        public static List<ArtilcesGridV> Search(string title, int? articleCategoryID, bool? activeFlag, byte? status)
        {
            // The title is wrapped in % wildcards by SQL concatenation, so a null title becomes ""
            // and matches every row. Each other filter has the form "@pN IS NULL OR column = @pN",
            // so a null argument, bound as SQL NULL, switches that condition off. For example,
            // Search("net", 4, null, null) returns articles of category 4 with "net" in the title,
            // whatever their flag and status.
            return DataAccess.Query("SELECT * FROM ArtilcesGridV WHERE Title LIKE '%' || @p0 || '%'"
                + " AND (@p1 IS NULL OR ArticleCategoryID = @p1) AND (@p2 IS NULL OR ActiveFlag = @p2) AND (@p3 IS NULL OR Status = @p3)",
                Read, title ?? "", articleCategoryID, activeFlag, status);
        }

        /// <summary>
        /// Adds the article and returns its new id.
        /// </summary>
        public static int Insert(ArticleT a)
        {
            // The INSERT and SELECT last_insert_rowid() run in one Scalar call on one connection,
            // which is what lets the SELECT see this insert's id. ArticleID is not sent, so the
            // database assigns it.
            return Convert.ToInt32(DataAccess.Scalar("INSERT INTO ArticleT (ArticleCategoryID, Title, SubTitle, Text, Status, ActiveFlag, RegisterDate, ModifiedDate)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7); SELECT last_insert_rowid();",
                a.ArticleCategoryID, a.Title, a.SubTitle, a.Text, a.Status, a.ActiveFlag, a.RegisterDate, a.ModifiedDate));
        }

        public static void Update(ArticleT a)
        {
            // Overwrites every column, RegisterDate included, with the object's values. ArticleID
            // is passed last, as @p8, to select the row; an unknown id changes no row.
            DataAccess.Execute("UPDATE ArticleT SET ArticleCategoryID = @p0, Title = @p1, SubTitle = @p2, Text = @p3, Status = @p4, ActiveFlag = @p5,"
                + " RegisterDate = @p6, ModifiedDate = @p7 WHERE ArticleID = @p8",
                a.ArticleCategoryID, a.Title, a.SubTitle, a.Text, a.Status, a.ActiveFlag, a.RegisterDate, a.ModifiedDate, a.ArticleID);
        }

        public static void Delete(int articleID)
        {
            // An id with no matching row affects nothing.
            DataAccess.Execute("DELETE FROM ArticleT WHERE ArticleID = @p0", articleID);
        }
    }
}
