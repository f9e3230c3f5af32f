-- Stand-in for the company's ERP database: only the tables and columns that the module's SQL
-- names, with sample rows. The flags are integers, 0 or 1.
SET client_min_messages TO warning;
DROP TABLE IF EXISTS adr__Ewid, dok__Dokument, nz__Finanse, sl_GrupaTw, sl_CechaTw, tw__Towar, tw_CechaTw;

CREATE TABLE adr__Ewid (adr_Id serial PRIMARY KEY, adr_TypAdresu int NOT NULL, adr_IdObiektu int NOT NULL,
    adr_NIP varchar(20));
CREATE TABLE dok__Dokument (dok_Id serial PRIMARY KEY, dok_DataWyst timestamp);
CREATE TABLE nz__Finanse (nzf_Id serial PRIMARY KEY, nzf_Data timestamp);
CREATE TABLE sl_GrupaTw (grt_Id int PRIMARY KEY, grt_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_CechaTw (ctw_Id int PRIMARY KEY, ctw_Nazwa varchar(50) NOT NULL);
CREATE TABLE tw__Towar (tw_Id int PRIMARY KEY, tw_Symbol varchar(20) NOT NULL, tw_Nazwa varchar(50) NOT NULL,
    tw_IdGrupa int REFERENCES sl_GrupaTw, tw_Zablokowany int NOT NULL DEFAULT 0, tw_Usuniety int NOT NULL DEFAULT 0,
    tw_SklepInternet int NOT NULL DEFAULT 0, tw_SerwisAukcyjny int NOT NULL DEFAULT 0,
    tw_SprzedazMobilna int NOT NULL DEFAULT 0);
CREATE TABLE tw_CechaTw (cht_Id serial PRIMARY KEY, cht_IdTowar int NOT NULL REFERENCES tw__Towar,
    cht_IdCecha int NOT NULL REFERENCES sl_CechaTw);

INSERT INTO adr__Ewid (adr_TypAdresu, adr_IdObiektu, adr_NIP) VALUES (8, 1, '123-456-78-90'), (1, 1, '999-999-99-99');
INSERT INTO dok__Dokument (dok_DataWyst) VALUES ('2026-11-30 10:15:00');
INSERT INTO nz__Finanse (nzf_Data) VALUES ('2026-12-01 08:00:00');
INSERT INTO sl_GrupaTw VALUES (1, 'Narzędzia'), (2, 'Artykuły biurowe'), (3, 'Elektronika');
INSERT INTO sl_CechaTw VALUES (3, 'Promocja'), (5, 'Nowość'), (15, 'Wyprzedaż');
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_IdGrupa, tw_Zablokowany, tw_Usuniety,
    tw_SklepInternet, tw_SerwisAukcyjny, tw_SprzedazMobilna) VALUES
    (1, 'MLT-01', 'Młotek stolarski', 1, 0, 0, 1, 0, 0),
    (2, 'DLK-10', 'Długopis niebieski 50% taniej', 2, 0, 0, 1, 1, 0),
    (3, 'KLW-05', 'Klawiatura [USB]', 3, 0, 0, 0, 0, 1),
    (4, 'SRB-*2', 'Śrubokręt krzyżakowy', 1, 0, 0, 0, 1, 0),
    (5, 'ZSZ-07', 'Zszywacz O''Brien', NULL, 0, 0, 0, 0, 0),
    (6, 'PIL-03', 'Piła zablokowana', 1, 1, 0, 1, 1, 1),
    (7, 'KAB-09', 'Kabel usunięty', 3, 0, 1, 1, 1, 1);
INSERT INTO tw_CechaTw (cht_IdTowar, cht_IdCecha) VALUES (1, 3), (1, 15), (2, 5), (3, 15), (4, 3), (6, 5), (7, 5);
