using System;
using System.Collections.Generic;
using System.Data;
using Portfolio.Entities;

namespace Portfolio.BL
{
    /// <summary>
    /// Reads and writes categories: ArticleCategoryT and the ArtcileCategoriesGridV view. Siblings
    /// (the categories of one parent) are numbered 1..n by SeqCategory.
    /// </summary>
    public static class ArticleCategoryBL
    {
        private static ArtcileCategoriesGridV Read(IDataRecord r)
        {
            ArtcileCategoriesGridV c = new ArtcileCategoriesGridV();
            c.ArticleCategoryID = Convert.ToInt32(r["ArticleCategoryID"]);
            if (!(r["ArticleCategoryIDID"] is DBNull))
                c.ArticleCategoryIDID = Convert.ToInt32(r["ArticleCategoryIDID"]);
            c.Name = r["Name"] as string;
            c.Description = r["Description"] as string;
            c.SeqCategory = Convert.ToInt32(r["SeqCategory"]);
            c.Status = Convert.ToInt16(r["Status"]);
            c.ActiveFlag = Convert.ToBoolean(r["ActiveFlag"]);
            c.ModifiedDate = Convert.ToDateTime(r["ModifiedDate"]);
            c.ParentName = r["ParentName"] as string;
            return c;
        }

        /// <summary>
        /// Categories whose name contains the text, in tree order: each top-level category followed by
        /// its sub-categories, each level by SeqCategory. A null filter matches every row.
        /// </summary>
        public static List<ArtcileCategoriesGridV> Search(string name, int? parentID, bool? activeFlag, byte? status)
        {
            return DataAccess.Query("SELECT * FROM ArtcileCategoriesGridV WHERE Name LIKE '%' || @p0 || '%'"
                + " AND (@p1 IS NULL OR ArticleCategoryIDID = @p1) AND (@p2 IS NULL OR ActiveFlag = @p2) AND (@p3 IS NULL OR Status = @p3)"
                + " ORDER BY TopSeqCategory, ArticleCategoryIDID IS NOT NULL, SeqCategory",
                Read, name ?? "", parentID, activeFlag, status);
        }

        public static List<ArtcileCategoriesGridV> GetTopLevel()
        {
            return DataAccess.Query("SELECT * FROM ArtcileCategoriesGridV WHERE ArticleCategoryIDID IS NULL ORDER BY SeqCategory", Read);
        }

        /// <summary>
        /// The category, or null when there is none with that id.
        /// </summary>
        public static ArtcileCategoriesGridV GetCategory(int articleCategoryID)
        {
            List<ArtcileCategoriesGridV> rows = DataAccess.Query("SELECT * FROM ArtcileCategoriesGridV WHERE ArticleCategoryID = @p0", Read, articleCategoryID);
            return rows.Count > 0 ? rows[0] : null;
        }

        public static bool HasSubCategories(int articleCategoryID)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT COUNT(*) FROM ArticleCategoryT WHERE ArticleCategoryIDID = @p0", articleCategoryID)) > 0;
        }

        /// <summary>
        /// The highest SeqCategory among the category's siblings (the categories of its parent).
        /// </summary>
        public static int GetMaxSiblingSeq(int articleCategoryID)
        {
            return Convert.ToInt32(DataAccess.Scalar("SELECT MAX(SeqCategory) FROM ArticleCategoryT WHERE ArticleCategoryIDID IS"
                + " (SELECT ArticleCategoryIDID FROM ArticleCategoryT WHERE ArticleCategoryID = @p0)", articleCategoryID));
        }

        /// <summary>
        /// Swaps the category's SeqCategory with the sibling just above (up) or below it; at the end of
        /// its level nothing changes.
        /// </summary>
        public static void Move(int articleCategoryID, bool up)
        {
            ArticleCategoryT c = GetCategory(articleCategoryID);
            List<ArtcileCategoriesGridV> next = DataAccess.Query("SELECT * FROM ArtcileCategoriesGridV WHERE ArticleCategoryIDID IS @p0 AND "
                + (up ? "SeqCategory < @p1 ORDER BY SeqCategory DESC" : "SeqCategory > @p1 ORDER BY SeqCategory") + " LIMIT 1",
                Read, c.ArticleCategoryIDID, c.SeqCategory);
            if (next.Count == 0)
                return;
            DataAccess.Execute("UPDATE ArticleCategoryT SET SeqCategory = @p1 WHERE ArticleCategoryID = @p0;"
                + " UPDATE ArticleCategoryT SET SeqCategory = @p3 WHERE ArticleCategoryID = @p2",
                c.ArticleCategoryID, next[0].SeqCategory, next[0].ArticleCategoryID, c.SeqCategory);
        }

        /// <summary>
        /// Deletes the category and closes the gap among its siblings; one that still holds articles
        /// or sub-categories is refused.
        /// </summary>
        public static void Delete(int articleCategoryID)
        {
            ArticleCategoryT c = GetCategory(articleCategoryID);
            if (HasSubCategories(articleCategoryID)
                || Convert.ToInt32(DataAccess.Scalar("SELECT COUNT(*) FROM ArticleT WHERE ArticleCategoryID = @p0", articleCategoryID)) > 0)
                throw new InvalidOperationException("Nie można usunąć kategorii \"" + c.Name + "\", ponieważ zawiera artykuły lub podkategorie.");
            DataAccess.Execute("DELETE FROM ArticleCategoryT WHERE ArticleCategoryID = @p0;" + CloseGap, articleCategoryID, c.ArticleCategoryIDID, c.SeqCategory);
        }

        /// <summary>
        /// Moves the siblings after SeqCategory @p2 of parent @p1 one place up.
        /// </summary>
        private const string CloseGap = " UPDATE ArticleCategoryT SET SeqCategory = SeqCategory - 1 WHERE ArticleCategoryIDID IS @p1 AND SeqCategory > @p2;";

        /// <summary>
        /// Adds the category last among its siblings and returns its new id.
        /// </summary>
        public static int Insert(ArticleCategoryT c)
        {
            return Convert.ToInt32(DataAccess.Scalar("INSERT INTO ArticleCategoryT (ArticleCategoryIDID, Name, Description, SeqCategory, Status, ActiveFlag, ModifiedDate)"
                + " VALUES (@p0, @p1, @p2, (SELECT IFNULL(MAX(SeqCategory), 0) + 1 FROM ArticleCategoryT WHERE ArticleCategoryIDID IS @p0), @p3, @p4, @p5);"
                + " SELECT last_insert_rowid();",
                c.ArticleCategoryIDID, c.Name, c.Description, c.Status, c.ActiveFlag, c.ModifiedDate));
        }

        /// <summary>
        /// Saves the category; a new parent puts it last among its new siblings and closes the gap it
        /// leaves among the old ones.
        /// </summary>
        public static void Update(ArticleCategoryT c)
        {
            ArticleCategoryT old = GetCategory(c.ArticleCategoryID);
            string sql = "UPDATE ArticleCategoryT SET Name = @p3, Description = @p4, Status = @p5, ActiveFlag = @p6, ModifiedDate = @p7 WHERE ArticleCategoryID = @p0;";
            if (old.ArticleCategoryIDID != c.ArticleCategoryIDID)
                sql += CloseGap + " UPDATE ArticleCategoryT SET ArticleCategoryIDID = @p8, SeqCategory ="
                    + " (SELECT IFNULL(MAX(SeqCategory), 0) + 1 FROM ArticleCategoryT WHERE ArticleCategoryIDID IS @p8) WHERE ArticleCategoryID = @p0;";
            DataAccess.Execute(sql, c.ArticleCategoryID, old.ArticleCategoryIDID, old.SeqCategory,
                c.Name, c.Description, c.Status, c.ActiveFlag, c.ModifiedDate, c.ArticleCategoryIDID);
        }
    }
}
