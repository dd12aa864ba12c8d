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
    Qalb DOUBLE,
    Vyreseno BOOLEAN,
    Likvor_Jednotka TEXT,
    Likvor_Cislo TEXT,
    Likvor_Albumin DOUBLE,
    Likvor_IgG DOUBLE,
    Likvor_IgG_A450 DOUBLE,
    Likvor_IgM DOUBLE,
    Likvor_IgM_A450 DOUBLE,
    Serum_Jednotka TEXT,
    Serum_Cislo TEXT,
    Serum_Albumin DOUBLE,
    Serum_IgG DOUBLE,
    Serum_IgG_A450 DOUBLE,
    Serum_IgM DOUBLE,
    Serum_IgM_A450 DOUBLE,
    Dilution_IgG BOOLEAN,
    Dilution_IgM BOOLEAN,
    Poznamka TEXT,
    PRIMARY KEY (ID_Pacient, ID_Kalibrace)
);

CREATE TABLE HodnotyVysledek (
    ID_Pacient INTEGER NOT NULL,
    ID_Kalibrace INTEGER NOT NULL,
    Uml_Likvor_IgG DOUBLE,
    Uml_Likvor_IgM DOUBLE,
    Uml_Serum_IgG DOUBLE,
    Uml_Serum_IgM DOUBLE,
    Qalb DOUBLE,
    Q_IgG DOUBLE,
    Q_IgM DOUBLE,
    Qspec_IgG DOUBLE,
    Qspec_IgM DOUBLE,
    Qlim_IgG DOUBLE,
    Qlim_IgM DOUBLE,
    AI_IgG_BRec DOUBLE,
    AI_IgM_BRec DOUBLE,
    Poznamka TEXT,
    PRIMARY KEY (ID_Pacient, ID_Kalibrace)
);

CREATE TABLE KrivkyIgG (ID INTEGER PRIMARY KEY, X DOUBLE, Y DOUBLE, ID_Kalibrace INTEGER, Typ TEXT);
CREATE TABLE KrivkyIgM (ID INTEGER PRIMARY KEY, X DOUBLE, Y DOUBLE, ID_Kalibrace INTEGER, Typ TEXT);

CREATE TABLE KrivkyIgGHodnoty (ID INTEGER PRIMARY KEY, X0 DOUBLE, X1 DOUBLE, X2 DOUBLE, ID_Kalibrace INTEGER, R DOUBLE, R2 DOUBLE);
CREATE TABLE KrivkyIgMHodnoty (ID INTEGER PRIMARY KEY, X0 DOUBLE, X1 DOUBLE, X2 DOUBLE, ID_Kalibrace INTEGER, R DOUBLE, R2 DOUBLE);

CREATE TABLE KrivkyIgGKonstanty (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KoefA DOUBLE, KoefB DOUBLE, KoefC DOUBLE,
    CutOffOd DOUBLE, CutOffDo DOUBLE, PKOd DOUBLE, PKDo DOUBLE
);
CREATE TABLE KrivkyIgMKonstanty (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    KoefA DOUBLE, KoefB DOUBLE, KoefC DOUBLE,
    CutOffOd DOUBLE, CutOffDo DOUBLE, PKOd DOUBLE, PKDo DOUBLE
);
