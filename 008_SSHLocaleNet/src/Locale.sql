-- Locale database: one row per language, one row per text of each language.
CREATE TABLE Locales (
    LocaleID TEXT PRIMARY KEY,
    Name     TEXT NOT NULL
);

CREATE TABLE Strings (
    LocaleID  TEXT    NOT NULL REFERENCES Locales (LocaleID),
    StringKey INTEGER NOT NULL,
    Text      TEXT    NOT NULL,
    PRIMARY KEY (LocaleID, StringKey)
);
