CREATE TABLE Kalibrace (
    ID_Kalibrace INTEGER PRIMARY KEY AUTOINCREMENT,
    Datum DATETIME,
    Odchylka INTEGER
);

CREATE TABLE Pacient (
    ID_Pacient INTEGER PRIMARY KEY AUTOINCREMENT,
    RC TEXT,
    Jmeno TEXT,
    Prijmeni TEXT,
    DateCreate DATETIME
);

CREATE TABLE Pacient_PacientHodnoty (
    ID_Pacient INTEGER NOT NULL,
    ID_Kalibrace INTEGER NOT NULL,
    Odber DATETIME,
    Oddeleni TEXT,
    Qalb REAL,
    Vyreseno BOOLEAN,
    Likvor_Jednotka TEXT,
    Likvor_Cislo TEXT,
    Likvor_Albumin REAL,
    Likvor_IgG REAL,
    Likvor_IgG_A450 REAL,
    Likvor_IgM REAL,
    Likvor_IgM_A450 REAL,
    Serum_Jednotka TEXT,
    Serum_Cislo TEXT,
    Serum_Albumin REAL,
    Serum_IgG REAL,
    Serum_IgG_A450 REAL,
    Serum_IgM REAL,
    Serum_IgM_A450 REAL,
    Dilution_IgG BOOLEAN,
    Dilution_IgM BOOLEAN,
    Poznamka TEXT,
    PRIMARY KEY (ID_Pacient, ID_Kalibrace)
);

CREATE TABLE HodnotyVysledek (
    ID_Pacient INTEGER NOT NULL,
    ID_Kalibrace INTEGER NOT NULL,
    Uml_Likvor_IgG REAL,
    Uml_Likvor_IgM REAL,
    Uml_Serum_IgG REAL,
    Uml_Serum_IgM REAL,
    Qalb REAL,
    Q_IgG REAL,
    Q_IgM REAL,
    Qspec_IgG REAL,
    Qspec_IgM REAL,
    Qlim_IgG REAL,
    Qlim_IgM REAL,
    AI_IgG_BRec REAL,
    AI_IgM_BRec REAL,
    Poznamka TEXT,
    PRIMARY KEY (ID_Pacient, ID_Kalibrace)
);

CREATE TABLE KrivkyIgG (ID INTEGER PRIMARY KEY, X REAL, Y REAL, ID_Kalibrace INTEGER, Typ TEXT);
CREATE TABLE KrivkyIgM (ID INTEGER PRIMARY KEY, X REAL, Y REAL, ID_Kalibrace INTEGER, Typ TEXT);

CREATE TABLE KrivkyIgGHodnoty (ID INTEGER PRIMARY KEY, X0 REAL, X1 REAL, X2 REAL, ID_Kalibrace INTEGER, R REAL, R2 REAL);
CREATE TABLE KrivkyIgMHodnoty (ID INTEGER PRIMARY KEY, X0 REAL, X1 REAL, X2 REAL, ID_Kalibrace INTEGER, R REAL, R2 REAL);

CREATE TABLE KrivkyIgGKonstanty (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KoefA REAL, KoefB REAL, KoefC REAL,
    CutOffOd REAL, CutOffDo REAL, PKOd REAL, PKDo REAL
);
CREATE TABLE KrivkyIgMKonstanty (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KoefA REAL, KoefB REAL, KoefC REAL,
    CutOffOd REAL, CutOffDo REAL, PKOd REAL, PKDo REAL
);
