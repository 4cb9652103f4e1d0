-- Schema and seed data of the site's SQLite database (App_Data/Portfolio.db).
CREATE TABLE ArticleCategoryT (
    ArticleCategoryID INTEGER PRIMARY KEY AUTOINCREMENT,
    ArticleCategoryIDID INTEGER NULL REFERENCES ArticleCategoryT (ArticleCategoryID),
    Name TEXT NOT NULL,
    Description TEXT,
    SeqCategory INTEGER NOT NULL,
    Status INTEGER NOT NULL,
    ActiveFlag INTEGER NOT NULL,
    ModifiedDate DATETIME NOT NULL
);

CREATE TABLE ArticleT (
    ArticleID INTEGER PRIMARY KEY AUTOINCREMENT,
    ArticleCategoryID INTEGER NOT NULL REFERENCES ArticleCategoryT (ArticleCategoryID),
    Title TEXT NOT NULL,
    SubTitle TEXT,
    Text TEXT,
    Status INTEGER NOT NULL,
    ActiveFlag INTEGER NOT NULL,
    RegisterDate DATETIME NOT NULL,
    ModifiedDate DATETIME NOT NULL
);

CREATE TABLE Users (
    UserName TEXT PRIMARY KEY COLLATE NOCASE,
    Email TEXT,
    Salt TEXT NOT NULL,
    PasswordHash TEXT NOT NULL,
    CreationDate DATETIME NOT NULL
);

CREATE VIEW ArtilcesGridV AS
SELECT a.*, c.Name AS CategoryName
FROM ArticleT a JOIN ArticleCategoryT c ON c.ArticleCategoryID = a.ArticleCategoryID;

CREATE VIEW ArtcileCategoriesGridV AS
SELECT c.*, p.Name AS ParentName, IFNULL(p.SeqCategory, c.SeqCategory) AS TopSeqCategory
FROM ArticleCategoryT c LEFT JOIN ArticleCategoryT p ON p.ArticleCategoryID = c.ArticleCategoryIDID;

CREATE VIEW MenuTopView AS
SELECT ArticleCategoryID AS MenuItemID, Name, SeqCategory
FROM ArticleCategoryT
WHERE ArticleCategoryIDID IS NULL AND ActiveFlag = 1 AND Status = 1;

INSERT INTO ArticleCategoryT (ArticleCategoryID, ArticleCategoryIDID, Name, Description, SeqCategory, Status, ActiveFlag, ModifiedDate) VALUES
    (1, NULL, 'O mnie', '<p>Kim jestem.</p>', 1, 1, 1, '2024-01-01 10:00:00'),
    (2, NULL, 'Projekty', '<p>Moje prace.</p>', 2, 1, 1, '2024-01-01 10:00:00'),
    (3, NULL, 'Kontakt', '<p>Jak mnie znaleźć.</p>', 3, 1, 1, '2024-01-01 10:00:00'),
    (4, 2, 'Aplikacje webowe', '<p>Strony i portale.</p>', 1, 1, 1, '2024-01-01 10:00:00');

INSERT INTO ArticleT (ArticleCategoryID, Title, SubTitle, Text, Status, ActiveFlag, RegisterDate, ModifiedDate) VALUES
    (1, 'Witaj na mojej stronie', 'Kilka słów o mnie', '<p>Jestem programistą.</p>', 1, 1, '2024-01-10 09:00:00', '2024-01-10 09:00:00'),
    (1, 'Ukryty wpis', 'Nieaktywny', '<p>Tego nie widać.</p>', 1, 0, '2024-07-01 09:00:00', '2024-07-01 09:00:00'),
    (2, 'Stary opis projektów', 'Z zeszłego roku', '<p>Dawne projekty.</p>', 1, 1, '2023-05-01 09:00:00', '2023-05-01 09:00:00'),
    (2, 'Moje projekty', 'Przegląd', '<p>Nad czym pracuję.</p>', 1, 1, '2024-02-01 09:00:00', '2024-02-01 09:00:00'),
    (2, 'Szkic nowego projektu', 'W przygotowaniu', '<p>Jeszcze nie gotowe.</p>', 0, 1, '2024-06-01 09:00:00', '2024-06-01 09:00:00'),
    (4, 'Portal z artykułami', 'ASP.NET Web Forms', '<p>Serwis treści w MVP.</p>', 1, 1, '2024-03-01 09:00:00', '2024-03-01 09:00:00'),
    (3, 'Napisz do mnie', 'Kontakt', '<p>Adres w stopce.</p>', 1, 1, '2024-01-15 09:00:00', '2024-01-15 09:00:00');
