-- The FILMSRUS database: the Films table as EF code first maps Film, with sample films.
CREATE SCHEMA IF NOT EXISTS dbo;
DROP TABLE IF EXISTS dbo."Films";
CREATE TABLE dbo."Films" (
    "FilmID" serial PRIMARY KEY,
    "Title" text,
    "Blurb" text,
    "Genre" text,
    "RentalPrice" numeric(18,2) NOT NULL
);
INSERT INTO dbo."Films" ("Title", "Blurb", "Genre", "RentalPrice") VALUES
    ('Airplane', 'Classic spoof airline disaster movie', 'Comedy', 1.50),
    ('Jaws', 'Shark-fest film that spooked a generation', 'Thriller', 1.99),
    ('Love Actually', 'Feel-good family entertainment', 'RomCom', 2.99),
    ('Apollo 13', 'Real-life space drama', 'Entertainment', 2.99),
    ('Dr. No', 'First appearance for Bond, James Bond', 'Entertainment', 1.50);
