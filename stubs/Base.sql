-- Stand-in for the Base platform's tables that this project reads and writes (SQLite).
PRAGMA journal_mode=WAL;

CREATE TABLE ModelScenario (
    ScenarioID INTEGER PRIMARY KEY,
    UserID INTEGER NOT NULL DEFAULT 0,
    ShareTypeID INTEGER NOT NULL DEFAULT 0,
    ModelID TEXT,
    Name TEXT
);

CREATE TABLE ModelScenarioContent (
    ContentID INTEGER PRIMARY KEY,
    ScenarioID INTEGER NOT NULL,
    Content TEXT
);

CREATE TABLE Users (
    UserID INTEGER PRIMARY KEY,
    Username TEXT NOT NULL,
    Email TEXT,
    IsDeleted INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Archive (
    ArchiveID INTEGER PRIMARY KEY,
    EntityName TEXT NOT NULL,
    EntityKey TEXT NOT NULL,
    TransactionID INTEGER NOT NULL,
    Comment TEXT,
    Data TEXT,
    UserID INTEGER NOT NULL,
    ArchiveDate TEXT NOT NULL
);
