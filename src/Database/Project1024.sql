-- The project's own tables (SQLite).
PRAGMA journal_mode=WAL;

CREATE TABLE AccountStatus1024 (
    AccountStatusID INTEGER PRIMARY KEY,
    Name TEXT
);

CREATE TABLE Currency1024 (
    CurrencyID INTEGER PRIMARY KEY,
    Name TEXT
);

CREATE TABLE Language1024 (
    LanguageID INTEGER PRIMARY KEY,
    Name TEXT
);

CREATE TABLE Country1024 (
    CountryID INTEGER PRIMARY KEY,
    CurrencyID INTEGER NOT NULL,
    LanguageID INTEGER,
    Name TEXT
);

CREATE TABLE ModelScenarioDetail1024 (
    ScenarioID INTEGER PRIMARY KEY,
    CountryID INTEGER NOT NULL DEFAULT 0,
    IsDefault INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE ModelScenarioScreen1024 (
    ScenarioID INTEGER NOT NULL,
    ScreenID INTEGER NOT NULL,
    PRIMARY KEY (ScenarioID, ScreenID)
);

CREATE TABLE ModelScreen1024 (
    ScreenID INTEGER PRIMARY KEY,
    ParentScreenID INTEGER,
    Name TEXT
);

CREATE TABLE UserDetail1024 (
    UserID INTEGER PRIMARY KEY,
    AccountStatusID INTEGER,
    CountryID INTEGER,
    LanguageID INTEGER,
    IsRequestAccessEmail INTEGER NOT NULL DEFAULT 0
);
