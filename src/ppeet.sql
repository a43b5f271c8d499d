-- Schéma databáze pokladny ppeet.mdb (zde soubor SQLite místo Accessu, viz stubs/OleDb).
-- Typy odpovídají Accessu: INT = Dlouhé celé číslo, SMALLINT = Celé číslo, CURRENCY/DECIMAL = Měna/Desetinné číslo,
-- BIT = Ano/Ne, DATETIME = Datum/čas, VARCHAR = Text, TEXT = Memo, INTEGER PRIMARY KEY AUTOINCREMENT = Automatické
-- číslo (čísla se znovu nepoužijí). Text se jako v Accessu porovnává bez ohledu
-- na velikost písmen (COLLATE NOCASE). Datum se ukládá jako text ISO 8601 (výchozí u Mono.Data.Sqlite).

CREATE TABLE AppInfo (
    Property VARCHAR(50) COLLATE NOCASE NOT NULL PRIMARY KEY,
    Vaalue TEXT COLLATE NOCASE
);

CREATE TABLE Sortiment (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IDParent INT,
    Popis VARCHAR(45) COLLATE NOCASE,
    Kod VARCHAR(20) COLLATE NOCASE,
    CenaMJ CURRENCY,
    DPH SMALLINT,
    Slozka BIT,
    Zobrazovat BIT,
    Poradi INT,
    Typ SMALLINT,
    UpravitCenu BIT,
    UpravitPopis BIT
);

CREATE TABLE Doklad (
    IDDoklad INT NOT NULL PRIMARY KEY,
    Datum DATETIME,
    FIK VARCHAR(50) COLLATE NOCASE,
    BKP VARCHAR(50) COLLATE NOCASE,
    EET BIT,
    Celkem CURRENCY,
    Hotove CURRENCY,
    Kartou CURRENCY,
    Stravenky CURRENCY,
    Pozn VARCHAR(255) COLLATE NOCASE,
    IDUser INT,
    IDFirma INT,
    Terminal1 VARCHAR(254) COLLATE NOCASE,
    Terminal2 VARCHAR(254) COLLATE NOCASE,
    Terminal3 VARCHAR(100) COLLATE NOCASE,
    Umisteni VARCHAR(10) COLLATE NOCASE
);

CREATE TABLE Radek (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IDDoklad INT,
    Popis VARCHAR(255) COLLATE NOCASE,
    Mnozstvi DECIMAL,
    CenaMJ CURRENCY,
    CenaMJVstupni CURRENCY,
    Sleva DECIMAL,
    DPH SMALLINT,
    DPHC CURRENCY,
    Celkem CURRENCY,
    Typ SMALLINT,
    Poradi INT
);

CREATE TABLE Pokladna (
    ID INT NOT NULL PRIMARY KEY,
    Zustatek CURRENCY,
    Stravenky CURRENCY
);

CREATE TABLE VkladVyber (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Datum DATETIME,
    Operace VARCHAR(1) COLLATE NOCASE,
    Castka CURRENCY
);
