-- Stand-in sample data, written for this project: a small ERP company (warehouses, users, customers,
-- products with barcodes, units, prices and deliveries, documents with lines, flags, own fields), the
-- program's users, dictionaries and parameters with working defaults, and a few picking and warranty rows.
-- Documents: sales orders ZK 1-4/2026 (ZK 3 went into FS 1, ZK 4 is an advance order), invoices FS 1-3
-- (FS 2 retail, FS 3 collective over WZ 3 and WZ 4), shipments WZ 1-5 (WZ 1 made for FS 1), receipts PZ,
-- purchase invoices FZ (FZ 2 in EUR) and a bill of sale PA; TEL-01 and SLU-01 are serial-numbered.
INSERT INTO mag_Magazyn (mag_Id, mag_Symbol, mag_Nazwa) VALUES
    (1, N'MAG', N'Magazyn główny'),
    (2, N'SKL', N'Sklep');
INSERT INTO vat_Stawka (vat_Id, vat_Symbol, vat_Stawka) VALUES
    (1, N'23', 23.00),
    (2, N'8', 8.00),
    (3, N'zw', 0.00);
INSERT INTO wal_Waluta (wal_Id, wal_Symbol) VALUES
    (1, N'PLN'),
    (2, N'EUR');
INSERT INTO uz_Uzytkownik (uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko) VALUES
    (1, N'ADMIN', N'Jan', N'Kowalski'),
    (2, N'MAGAZYN', N'Anna', N'Nowak');
INSERT INTO tb_usr_Group (ug_Id, ug_Name) VALUES
    (1, N'Administratorzy'),
    (2, N'Magazynierzy');
INSERT INTO tb_usr_User (us_id, us_login, us_firstname, us_lastname, us_idsys, us_ug_Id, us_active) VALUES
    (1, N'jkowalski', N'Jan', N'Kowalski', 1, 1, 1),
    (2, N'anowak', N'Anna', N'Nowak', 2, 2, 1);
INSERT INTO kat_Kategoria (kat_Id, kat_Nazwa, kat_Podtytul, kat_Typ) VALUES
    (1, N'Zakup towarów', N'Zakup', 1),
    (2, N'Sprzedaż towarów', N'Sprzedaż', 2),
    (3, N'Sprzedaż usług', N'Usługi', 2);
INSERT INTO kh_Kontrahent (kh_Id, kh_Symbol, kh_Nazwa, kh_NazwaPelna, kh_Nip, kh_Email, kh_Telefon) VALUES
    (1, N'ABC', N'ABC Sp. z o.o.', N'ABC Spółka z ograniczoną odpowiedzialnością', N'5250000001', N'biuro@abc.example', N'22 100 10 10'),
    (2, N'KOWALSKI', N'Piotr Kowalski', N'Piotr Kowalski', NULL, N'piotr@kowalski.example', N'600 100 200'),
    (3, N'TECHNO', N'Techno Import', N'Techno Import S.A.', N'7250000003', N'zakupy@techno.example', N'42 300 30 30'),
    (4, N'DETAL', N'Klient detaliczny', N'Klient detaliczny', NULL, NULL, NULL);
INSERT INTO adr_Adres (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_Ulica, adr_Kod, adr_Miejscowosc, adr_Kraj) VALUES
    (1, 1, 1, N'ABC Sp. z o.o.', N'ul. Długa 5', N'00-001', N'Warszawa', N'Polska'),
    (2, 1, 2, N'ABC Sp. z o.o. - magazyn', N'ul. Krótka 2', N'05-500', N'Piaseczno', N'Polska'),
    (3, 2, 1, N'Piotr Kowalski', N'ul. Polna 3', N'30-001', N'Kraków', N'Polska'),
    (4, 3, 1, N'Techno Import S.A.', N'ul. Fabryczna 10', N'90-001', N'Łódź', N'Polska'),
    (5, 4, 1, N'Klient detaliczny', N'', N'', N'', N'Polska');
INSERT INTO adrh_HistoriaAdresu (adrh_Id, adrh_KontrahentId, adrh_Nazwa, adrh_Adres) VALUES
    (1, 1, N'ABC Sp. z o.o.', N'ul. Długa 5, 00-001 Warszawa'),
    (2, 1, N'ABC Sp. z o.o. - magazyn', N'ul. Krótka 2, 05-500 Piaseczno'),
    (3, 2, N'Piotr Kowalski', N'ul. Polna 3, 30-001 Kraków');
INSERT INTO tb_cus_Address (ca_cu_Id, ca_Priority, ca_Name, ca_Street, ca_PostCode, ca_City) VALUES
    (1, 1, N'ABC - oddział Gdańsk', N'ul. Portowa 1', N'80-001', N'Gdańsk'),
    (2, 1, N'Piotr Kowalski - biuro', N'ul. Rynek 7', N'30-002', N'Kraków');
INSERT INTO tw_Grupa (grt_Id, grt_Nazwa) VALUES
    (1, N'Elektronika'),
    (2, N'Akcesoria'),
    (3, N'Usługi');
INSERT INTO tw_Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_Zablokowany, tw_JednMiary, tw_PodstKodKresk, tw_IdGrupa, tw_IdProducenta, tw_PKWiU, tw_IdVatSp, tw_IdVatZak, tw_Masa) VALUES
    (1, N'TEL-01', N'Telefon X1', N'Telefon X1 - opis', 1, 0, N'szt', N'5901234123457', 1, 3, N'26.30.22.0', 1, 1, 0.2),
    (2, N'LAD-01', N'Ładowarka USB', N'Ładowarka USB - opis', 1, 0, N'szt', N'5901234123464', 2, 3, NULL, 1, 1, 0.1),
    (3, N'KAB-01', N'Kabel USB-C 1m', N'Kabel USB-C 1m - opis', 1, 0, N'szt', N'5901234123471', 2, 3, NULL, 1, 1, 0.05),
    (4, N'SLU-01', N'Słuchawki BT', N'Słuchawki BT - opis', 1, 0, N'szt', N'5901234123488', 1, 3, N'26.30.22.0', 1, 1, 0.15),
    (5, N'ZEST-01', N'Zestaw startowy', N'Zestaw startowy - opis', 8, 0, N'kpl', N'5901234123495', 1, NULL, N'26.30.22.0', 1, 1, 0.35),
    (6, N'USL-TR', N'Transport', N'Transport - opis', 2, 0, N'usł', NULL, 3, NULL, NULL, 1, 1, NULL);
INSERT INTO tw_KodKreskowy (kk_Id, kk_IdTowar, kk_Kod) VALUES
    (1, 3, N'5901234123500'),
    (2, 2, N'2000000000015');
INSERT INTO jm_JednMiary (jm_Id, jm_IdTowar, jm_IdJednMiary, jm_Przelicznik, jm_Typ) VALUES
    (1, 1, N'szt', 1, 0),
    (2, 2, N'szt', 1, 0),
    (3, 3, N'szt', 1, 0),
    (4, 3, N'opak', 10, 1),
    (5, 4, N'szt', 1, 0),
    (6, 5, N'kpl', 1, 0),
    (7, 6, N'usł', 1, 0);
INSERT INTO tw_Cecha (ctw_Id, ctw_Nazwa) VALUES
    (1, N'Wieloczęściowy'),
    (2, N'Nie skanuj');
INSERT INTO tw_CechaTw (cht_Id, cht_IdTowar, cht_IdCecha) VALUES
    (1, 6, 2);
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_Rezerwacja) VALUES
    (1, 1, 13, 2),
    (2, 1, 49, 2),
    (3, 1, 190, 10),
    (4, 1, 18, 1),
    (1, 2, 2, 0);
INSERT INTO tc_PoziomCeny (tpc_Id, tpc_Nazwa, tpc_Narzut, tpc_Waluta) VALUES
    (0, N'Cena bazowa', 0, N'PLN'),
    (1, N'Detaliczna', 25, N'PLN'),
    (2, N'Hurtowa', 18, N'PLN'),
    (3, N'Specjalna', 12, N'PLN');
INSERT INTO tc_Cena (tc_IdTowar, tc_Poziom, tc_CenaNetto, tc_CenaBrutto) VALUES
    (1, 0, 800, 984.00),
    (1, 1, 999, 1228.77),
    (1, 2, 949, 1167.27),
    (1, 3, 899, 1105.77),
    (2, 0, 30, 36.90),
    (2, 1, 49, 60.27),
    (2, 2, 45, 55.35),
    (2, 3, 40, 49.20),
    (3, 0, 5, 6.15),
    (3, 1, 15, 18.45),
    (3, 2, 12, 14.76),
    (3, 3, 10, 12.30),
    (4, 0, 150, 184.50),
    (4, 1, 199, 244.77),
    (4, 2, 189, 232.47),
    (4, 3, 179, 220.17),
    (5, 0, 835, 1027.05),
    (5, 1, 1099, 1351.77),
    (5, 2, 1049, 1290.27),
    (5, 3, 999, 1228.77),
    (6, 0, 0, 0.00),
    (6, 1, 30, 36.90),
    (6, 2, 30, 36.90),
    (6, 3, 25, 30.75);
INSERT INTO dv_Dostawa (dv_Id, dv_IdTowar, dv_IdMagazynu, dv_IdDokumentu, dv_IdKontrahenta, dv_Data, dv_Ilosc, dv_IloscPozostala, dv_Cena, dv_IdWaluty, dv_CenaWaluta) VALUES
    (1, 1, 1, 401, 3, N'2026-11-10', 10, 3, 800, NULL, NULL),
    (2, 1, 1, 402, 3, N'2026-11-15', 10, 10, 820, NULL, NULL),
    (3, 2, 1, 401, 3, N'2026-11-10', 50, 49, 30, NULL, NULL),
    (4, 3, 1, 401, 3, N'2026-11-10', 100, 90, 5, NULL, NULL),
    (5, 3, 1, 402, 3, N'2026-11-15', 100, 100, 6, NULL, NULL),
    (6, 4, 1, 502, 3, N'2026-11-15', 20, 18, 150, 2, 35);
INSERT INTO dok_Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_Nr, dok_NrPelny, dok_DataWyst, dok_TerminRealizacji, dok_PlatnikId, dok_OdbiorcaId, dok_Status, dok_MagId, dok_Waluta, dok_DoDokId, dok_Wystawil, dok_Odebral, dok_MscWyst, dok_OdbiorcaAdreshId, dok_WartNetto, dok_WartVat, dok_WartBrutto, dok_WartMag, dok_PlatTermin, dok_KredytId, dok_KwKredyt, dok_TransakcjaVat, dok_KatId, dok_Uwagi, dok_NrOryginalny) VALUES
    (101, 16, 0, 1, N'ZK 1/2026', N'2026-12-01', N'2026-12-01', 1, 1, 7, 1, N'PLN', NULL, N'Jan Kowalski', N'ABC Sp. z o.o.', N'Warszawa', 1, 2096.00, 482.08, 2578.08, 1660, NULL, NULL, NULL, NULL, 2, N'Pilne', NULL),
    (102, 16, 0, 2, N'ZK 2/2026', N'2026-12-02', N'2026-12-02', 2, 2, 6, 1, N'PLN', NULL, N'Jan Kowalski', N'Piotr Kowalski', N'Warszawa', 3, 1338.50, 307.86, 1646.36, 1000, NULL, NULL, NULL, NULL, 2, NULL, NULL),
    (103, 16, 0, 3, N'ZK 3/2026', N'2026-11-20', N'2026-11-20', 1, 1, 8, 1, N'PLN', 201, N'Jan Kowalski', N'ABC Sp. z o.o.', N'Warszawa', 1, 1029.00, 236.67, 1265.67, 810, NULL, NULL, NULL, NULL, 2, NULL, NULL),
    (104, 16, 1, 4, N'ZK 4/2026', N'2026-12-03', N'2026-12-03', 2, 2, 7, 1, N'PLN', NULL, N'Jan Kowalski', N'Piotr Kowalski', N'Warszawa', 3, 120.00, 27.60, 147.60, 50, NULL, NULL, NULL, NULL, 2, NULL, NULL),
    (201, 2, 0, 1, N'FS 1/2026', N'2026-11-21', NULL, 1, 1, NULL, 1, N'PLN', NULL, N'Jan Kowalski', N'ABC Sp. z o.o.', N'Warszawa', 1, 1029.00, 236.67, 1265.67, 810, N'2026-12-15', 1, 1265.67, N'Krajowa', 3, NULL, NULL),
    (202, 2, 4, 2, N'FS 2/2026', N'2026-12-04', NULL, 4, 4, NULL, 1, N'PLN', NULL, N'Jan Kowalski', N'Klient detaliczny', N'Warszawa', NULL, 49.00, 11.27, 60.27, 30, N'2026-12-15', NULL, NULL, N'Krajowa', 3, NULL, NULL),
    (203, 2, 5, 3, N'FS 3/2026', N'2026-12-05', NULL, 1, 1, NULL, 1, N'PLN', NULL, N'Jan Kowalski', N'ABC Sp. z o.o.', N'Warszawa', 1, 1138.00, 261.74, 1399.74, 950, N'2026-12-15', 1, 1399.74, N'Krajowa', 3, NULL, NULL),
    (301, 11, 0, 1, N'WZ 1/2026', N'2026-11-21', NULL, 1, 1, NULL, 1, N'PLN', 201, N'Anna Nowak', N'ABC Sp. z o.o.', N'Warszawa', 1, 1029.00, 236.67, 1265.67, 810, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (302, 11, 0, 2, N'WZ 2/2026', N'2026-12-04', NULL, 4, 4, NULL, 1, N'PLN', 202, N'Anna Nowak', N'Klient detaliczny', N'Warszawa', NULL, 49.00, 11.27, 60.27, 30, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (303, 11, 0, 3, N'WZ 3/2026', N'2026-12-05', NULL, 1, 1, NULL, 1, N'PLN', 203, N'Anna Nowak', N'ABC Sp. z o.o.', N'Warszawa', 1, 949.00, 218.27, 1167.27, 800, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (304, 11, 0, 4, N'WZ 4/2026', N'2026-12-06', NULL, 1, 1, NULL, 1, N'PLN', 203, N'Anna Nowak', N'ABC Sp. z o.o.', N'Warszawa', 1, 189.00, 43.47, 232.47, 150, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (305, 11, 0, 5, N'WZ 5/2026', N'2026-12-07', NULL, 2, 2, NULL, 1, N'PLN', NULL, N'Anna Nowak', N'Piotr Kowalski', N'Warszawa', 3, 1104.00, 253.92, 1357.92, 825, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (401, 10, 0, 1, N'PZ 1/2026', N'2026-11-10', NULL, 3, 3, NULL, 1, N'PLN', NULL, N'Jan Kowalski', NULL, N'Warszawa', NULL, 10000.00, 2300.00, 12300.00, 10000, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (402, 10, 0, 2, N'PZ 2/2026', N'2026-11-15', NULL, 3, 3, NULL, 1, N'PLN', NULL, N'Jan Kowalski', NULL, N'Warszawa', NULL, 11800.00, 2714.00, 14514.00, 11500, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (501, 1, 0, 1, N'FZ 1/2026', N'2026-11-10', NULL, 3, 3, NULL, 1, N'PLN', NULL, N'Jan Kowalski', NULL, N'Warszawa', NULL, 10000.00, 2300.00, 12300.00, 10000, NULL, NULL, NULL, N'Krajowa', NULL, NULL, N'1/11/2026'),
    (502, 1, 0, 2, N'FZ 2/2026', N'2026-11-15', NULL, 3, 3, NULL, 1, N'EUR', NULL, N'Jan Kowalski', NULL, N'Warszawa', NULL, 700.00, 161.00, 861.00, 3000, NULL, NULL, NULL, N'Krajowa', NULL, NULL, N'2/11/2026'),
    (601, 21, 0, 1, N'PA 1/2026', N'2026-12-08', NULL, 4, 4, NULL, 1, N'PLN', NULL, N'Jan Kowalski', N'Klient detaliczny', N'Warszawa', NULL, 19.00, 4.37, 23.37, 5, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_TowId, ob_Opis, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_Rabat, ob_VatId, ob_Termin, ob_UslJednNazwa) VALUES
    (1001, 101, 1, N'Telefon X1', 2, N'szt', 999, 0, 1, NULL, NULL),
    (1002, 101, 2, N'Ładowarka USB', 2, N'szt', 49, 0, 1, NULL, NULL),
    (1003, 102, 4, N'Słuchawki BT', 1, N'szt', 199, 0, 1, NULL, NULL),
    (1004, 102, 3, N'Kabel USB-C 1m', 3, N'szt', 15, 10, 1, NULL, NULL),
    (1005, 102, 5, N'Zestaw startowy', 1, N'kpl', 1099, 0, 1, NULL, NULL),
    (1006, 103, 1, N'Telefon X1', 1, N'szt', 999, 0, 1, NULL, NULL),
    (1007, 103, 3, N'Kabel USB-C 1m', 2, N'szt', 15, 0, 1, NULL, NULL),
    (1008, 104, 3, N'Kabel USB-C 1m', 1, N'opak', 120, 0, 1, NULL, NULL),
    (1009, 201, 1, N'Telefon X1', 1, N'szt', 999, 0, 1, NULL, NULL),
    (1010, 201, 3, N'Kabel USB-C 1m', 2, N'szt', 15, 0, 1, NULL, NULL),
    (1011, 202, 2, N'Ładowarka USB', 1, N'szt', 49, 0, 1, NULL, NULL),
    (1012, 203, 1, N'Telefon X1', 1, N'szt', 949, 0, 1, NULL, NULL),
    (1013, 203, 4, N'Słuchawki BT', 1, N'szt', 189, 0, 1, NULL, NULL),
    (1014, 301, 1, N'Telefon X1', 1, N'szt', 999, 0, 1, NULL, NULL),
    (1015, 301, 3, N'Kabel USB-C 1m', 2, N'szt', 15, 0, 1, NULL, NULL),
    (1016, 302, 2, N'Ładowarka USB', 1, N'szt', 49, 0, 1, NULL, NULL),
    (1017, 303, 1, N'Telefon X1', 1, N'szt', 949, 0, 1, NULL, NULL),
    (1018, 304, 4, N'Słuchawki BT', 1, N'szt', 189, 0, 1, NULL, NULL),
    (1019, 305, 3, N'Kabel USB-C 1m', 5, N'szt', 15, 0, 1, NULL, NULL),
    (1020, 305, 1, N'Telefon X1', 1, N'szt', 999, 0, 1, NULL, NULL),
    (1021, 305, NULL, N'Transport do klienta', 1, N'usł', 30, 0, 1, NULL, N'Transport'),
    (1022, 401, 1, N'Telefon X1', 10, N'szt', 800, 0, 1, NULL, NULL),
    (1023, 401, 2, N'Ładowarka USB', 50, N'szt', 30, 0, 1, NULL, NULL),
    (1024, 401, 3, N'Kabel USB-C 1m', 100, N'szt', 5, 0, 1, NULL, NULL),
    (1025, 402, 1, N'Telefon X1', 10, N'szt', 820, 0, 1, NULL, NULL),
    (1026, 402, 3, N'Kabel USB-C 1m', 100, N'szt', 6, 0, 1, NULL, NULL),
    (1027, 402, 4, N'Słuchawki BT', 20, N'szt', 150, 0, 1, NULL, NULL),
    (1028, 501, 1, N'Telefon X1', 10, N'szt', 800, 0, 1, NULL, NULL),
    (1029, 501, 2, N'Ładowarka USB', 50, N'szt', 30, 0, 1, NULL, NULL),
    (1030, 501, 3, N'Kabel USB-C 1m', 100, N'szt', 5, 0, 1, NULL, NULL),
    (1031, 502, 4, N'Słuchawki BT', 20, N'szt', 35, 0, 1, NULL, NULL),
    (1032, 601, 3, N'Kabel USB-C 1m', 1, N'szt', 19, 0, 1, NULL, NULL);
INSERT INTO dd_DokumentDefiniowalny (dd_Id, dd_Skrot, dd_Nazwa, dd_DokTyp, dd_DokPodtyp) VALUES
    (1, N'WZK', N'Wydanie kompletacji', 11, 0),
    (2, N'ZKR', N'Zamówienie różnicowe', 16, 0),
    (3, N'FSD', N'Faktura detaliczna', 2, 4);
INSERT INTO flg_Flaga (flg_Id, flg_IdGrupy, flg_Tekst, flg_Numer, flg_DomyslnaObiektu) VALUES
    (11, 1, N'Nowe', 1, 1),
    (21, 2, N'Do kompletacji', 1, 1),
    (22, 2, N'W kompletacji', 2, 0),
    (23, 2, N'Skompletowane', 3, 0),
    (24, 2, N'Odrzucone', 4, 0),
    (31, 3, N'Do kompletacji', 1, 1),
    (32, 3, N'W kompletacji', 2, 0),
    (33, 3, N'Skompletowane', 3, 0),
    (34, 3, N'Odrzucone', 4, 0),
    (41, 4, N'Do kompletacji', 1, 1),
    (42, 4, N'W kompletacji', 2, 0),
    (43, 4, N'Skompletowane', 3, 0),
    (44, 4, N'Odrzucone', 4, 0),
    (51, 5, N'Do kompletacji', 1, 1),
    (52, 5, N'W kompletacji', 2, 0),
    (53, 5, N'Skompletowane', 3, 0),
    (54, 5, N'Odrzucone', 4, 0),
    (71, 7, N'Do kompletacji', 1, 1),
    (72, 7, N'W kompletacji', 2, 0),
    (73, 7, N'Skompletowane', 3, 0),
    (74, 7, N'Odrzucone', 4, 0),
    (61, 6, N'Przyjęte', 1, 1);
INSERT INTO flg_Wartosc (flw_IdGrupy, flw_IdObiektu, flw_IdFlagi, flw_Komentarz, flw_IdUzytkownika) VALUES
    (2, 101, 21, NULL, 1),
    (2, 102, 22, NULL, 2),
    (2, 104, 21, NULL, 1),
    (3, 203, 31, NULL, 1),
    (4, 305, 41, NULL, 1);
INSERT INTO pwp_PoleWlasne (pwp_Id, pwp_TypObiektu, pwp_Typ, pwp_Nazwa, pwp_Wymagane) VALUES
    (1, -14, 1, N'Numer seryjny', 0),
    (2, 1102, 2, N'Ilość kart gwarancyjnych', 0),
    (3, -8, 1, N'Skompletował', 0),
    (4, -8, 3, N'Data kompletacji', 0),
    (5, -2, 1, N'Skompletował', 0),
    (6, -2, 3, N'Data kompletacji', 0),
    (7, -4, 1, N'Skompletował', 0),
    (8, -4, 3, N'Data kompletacji', 0),
    (9, -8, 1, N'Adres dostawy', 0),
    (10, -14, 1, N'Dodatkowy kod kreskowy', 0);
INSERT INTO pwd_WartoscPola (pwd_IdPola, pwd_IdObiektu, pwd_Wartosc) VALUES
    (1, 1, N'Tak'),
    (1, 4, N'Tak'),
    (2, 1, N'1'),
    (2, 4, N'1'),
    (10, 3, N'2000000000022'),
    (9, 102, N'2');
INSERT INTO sz_Scenariusz (scn_Id, scn_Nazwa) VALUES
    (1, N'Sprzedaż standardowa');
INSERT INTO sz_Etap (ety_Id, ety_IdScenariusza, ety_Nazwa, ety_Kolejnosc, ety_Procent, ety_DokZamowienie, ety_DokKoncowy) VALUES
    (1, 1, N'Kontakt', 1, 10, 0, 0),
    (2, 1, N'Oferta', 2, 50, 0, 0),
    (3, 1, N'Zamówienie', 3, 80, 1, 0),
    (4, 1, N'Faktura', 4, 100, 0, 1);
INSERT INTO sz_Szansa (sz_Id, sz_Nazwa, sz_IdKontrahenta, sz_IdScenariusza, sz_IdEtapu, sz_Status, sz_DataOtwarcia) VALUES
    (1, N'Wyposażenie biura ABC', 1, 1, 2, 0, N'2026-11-25');
INSERT INTO tb_dic_Dictionary (di_Id, di_CompanyId, di_Type, di_Number, di_Name) VALUES
    (1, 0, 1, 3004, N'Typy zdjęć');
INSERT INTO tb_dic_Value (dv_Id, dv_DictionaryId, dv_Symbol, dv_Name) VALUES
    (1, 1, N'GL', N'Zdjęcie główne'),
    (2, 1, N'KOL', N'Zdjęcie koloru');
INSERT INTO tb_var_Model (vm_symbol, vm_name, vm_obid, vm_obtype, vm_xv_id1) VALUES
    (N'X1', N'Telefon X1', 1, 0, 1);
INSERT INTO tb_var_Variant (vv_symbol, vv_name, vv_obid, vv_obtype, vv_vm_id, vv_xv_id1) VALUES
    (N'X1-CZ', N'Telefon X1 czarny', 1, 1, 1, 2);
INSERT INTO tb_cur_Shipment (cs_do_Id, cs_TemplateId, cs_TemplateName, cs_Number) VALUES
    (301, 1, N'Kurier - paczka standard', N'PKG0001');
INSERT INTO tb_prm_Parameter (prm_Name, prm_Value) VALUES
    (N'pa_ToCompletionFlag', N'21'),
    (N'pa_CompletingFlag', N'22'),
    (N'pa_FinishedFlag', N'23'),
    (N'pa_RejectedFlag', N'24'),
    (N'pa_SIToCompletionFlag', N'31'),
    (N'pa_SICompletingFlag', N'32'),
    (N'pa_SIFinishedFlag', N'33'),
    (N'pa_SIRejectedFlag', N'34'),
    (N'pa_WSToCompletionFlag', N'41'),
    (N'pa_WSCompletingFlag', N'42'),
    (N'pa_WSFinishedFlag', N'43'),
    (N'pa_WSRejectedFlag', N'44'),
    (N'pa_BillOfSaleToCompletionFlag', N'51'),
    (N'pa_BillOfSaleCompletingFlag', N'52'),
    (N'pa_BillOfSaleFinishedFlag', N'53'),
    (N'pa_BillOfSaleRejectedFlag', N'54'),
    (N'pa_WTToCompletionFlag', N'71'),
    (N'pa_WTCompletingFlag', N'72'),
    (N'pa_WTFinishedFlag', N'73'),
    (N'pa_WTRejectedFlag', N'74'),
    (N'pa_GINToCompletionFlag', N'71'),
    (N'pa_GINCompletingFlag', N'72'),
    (N'pa_GINFinishedFlag', N'73'),
    (N'pa_GINRejectedFlag', N'74'),
    (N'pa_AutoSave', N'True'),
    (N'pa_Prefix', N''),
    (N'pa_Sufix', N''),
    (N'pa_DaysForward', N'30'),
    (N'pa_AllowCompletionInRealNumbers', N'False'),
    (N'pa_ShowLineDescriptionDuringCompletion', N'True'),
    (N'pa_BlockCrossScan', N'False'),
    (N'pa_GroupSameProducts', N'True'),
    (N'pa_CheckScanningOrder', N'False'),
    (N'pa_Multiscanning', N'False'),
    (N'pa_ProductAttribute', N'1'),
    (N'pa_ProductIgnoreAttribute', N'2'),
    (N'pa_SetAsProduct', N'False'),
    (N'pa_AnotherBarCode', N'10'),
    (N'pa_ShowChoosenProduct', N'True'),
    (N'pa_ShowNextProductPicture', N'False'),
    (N'pa_ShowNextProductFashionPicture', N'False'),
    (N'pa_NextProductFashionPictureType', N'1'),
    (N'pa_ShowOptionImages', N'0'),
    (N'pa_HandleSerialNumbers', N'True'),
    (N'pa_RepeatSerialNumbers', N'False'),
    (N'pa_ProductSerialNumberExtendedField', N'1'),
    (N'pa_HandleWarrantyCards', N'True'),
    (N'pa_ExtendedFieldQuantityWarrantyCards', N'2'),
    (N'pa_HandleVirtualProductSet', N'True'),
    (N'pa_ShowSalesOrder', N'True'),
    (N'pa_ShowSalesInvoice', N'True'),
    (N'pa_ShowWarehouseShipment', N'True'),
    (N'pa_ShowBillOfSale', N'False'),
    (N'pa_ShowGIN', N'False'),
    (N'pa_ShowWT', N'False'),
    (N'pa_ShowRealizedSO', N'False'),
    (N'pa_ShowAdvanceSalesOrder', N'False'),
    (N'pa_ShowAutomaticWarehouseShipment', N'False'),
    (N'pa_CompleteDocumentOnlyWithFlag', N'0'),
    (N'pa_ChangeFlagOnParentOrChildDocument', N'False'),
    (N'pa_BlockDocumentAfterCompletation', N'False'),
    (N'pa_DontShowMessageAfterCompletation', N'False'),
    (N'pa_SaveIncompleteCompletion', N'True'),
    (N'pa_SaveIncompleteSO', N'False'),
    (N'pa_SaveIncompleteConditionSO', N'0'),
    (N'pa_SaveIncompleteSOConditionFlag', N'22'),
    (N'pa_GenerateDifferentialSalesOrder', N'False'),
    (N'pa_GenerateDifferentialSalesOrderCondition', N'0'),
    (N'pa_GenerateDifferentialSalesOrderConditionFlag', N'0'),
    (N'pa_ActionAfterCompletionSO', N'0'),
    (N'pa_SkipReservationsIfProductsLack', N'False'),
    (N'pa_CallStorageEffect', N'False'),
    (N'pa_CreateShipment', N'False'),
    (N'pa_CreateDocumentOwnField', N'0'),
    (N'pa_CompletedExtendedFieldsZK', N'3'),
    (N'pa_CompletedDateExtendedFieldsZK', N'4'),
    (N'pa_CompletedExtendedFieldFS', N'5'),
    (N'pa_CompletedDateExtendedFieldFS', N'6'),
    (N'pa_CompletedExtendedFieldWT', N'7'),
    (N'pa_CompletedDateExtendedFieldWZ', N'8'),
    (N'pa_SalesInvoiceDepositFinalOwnFieldPerson', N'5'),
    (N'pa_SalesInvoiceDepositFinalOwnFieldDate', N'6'),
    (N'pa_AutoCompletatinFullScreen', N'False'),
    (N'pa_AutoCompletionMode', N'False'),
    (N'pa_UserGroupAutoCompletion', N'2'),
    (N'pa_UseCollector', N'False'),
    (N'pa_AutoPrintEndDocument', N'False'),
    (N'pa_PrintAfterCompletionStarted', N'False'),
    (N'pa_PrintAfterCompletionStartedOptions', N'0'),
    (N'pa_PrintDescFromProduct', N'False'),
    (N'pa_PrintShowBarcode', N'True'),
    (N'pa_PrintShowLocalization', N'False'),
    (N'pa_PrintShowService', N'True'),
    (N'pa_PrinterType', N'0'),
    (N'pa_DefaultPrinter', N''),
    (N'pa_IsPrinterWorkstation', N'False'),
    (N'pa_WorkstationPrinter', N'');
INSERT INTO tb_prd_ProductSetRecipe (psr_pr_Id, psr_Name, psr_Quantity, psr_SetType) VALUES
    (5, N'Zestaw startowy', 1, 2);
INSERT INTO tb_prd_ProductSetComponent (psc_psr_Id, psc_pr_Id, psc_jm_Id, psc_QuanType, psc_Quantity, psc_PriceType, psc_PriceLevel, psc_PriceValue) VALUES
    (1, 1, 1, 1, 1, 2, NULL, 999),
    (1, 2, 2, 1, 1, 1, N'9F4AF937-A2F8-44C2-AFC3-ED6999E1DE98', NULL),
    (1, 3, 3, 1, 2, 1, N'F4E449D0-90EF-42E4-949F-2EA582CB27B9', NULL);
INSERT INTO tb_prd_DocumentLineRecipe (dlr_dl_Id, dlr_psr_Id) VALUES
    (1005, 1);
INSERT INTO zzt_ism_History (DocumentId, UserId, StatusId, StartDate, EndDate, Timestamp, MainDocument) VALUES
    (301, 2, 1, N'2026-11-21 10:00:00', N'2026-11-21 10:12:00', N'2026-11-21 10:12:00', 301);
INSERT INTO zzt_ism_SerialNumberLine (SystemLineId, SerialNumber, UserIdInsert, UserNameInsert, DateInsert, Timestamp) VALUES
    (1014, N'SN-X1-0001', 2, N'Anna Nowak', N'2026-11-21 10:12:00', N'2026-11-21 10:12:00');
INSERT INTO zzt_ism_PrintPattern (CustomerId, DocumentType, UserId, WorkstationName, PrintPattern, PrintName, Quantity) VALUES
    (NULL, NULL, NULL, NULL, 1, N'Dokument kompletacji', 1),
    (4, NULL, NULL, NULL, NULL, NULL, 0);
INSERT INTO tb_war_Warranty (wa_do_Id, wa_DocumentNumber, wa_cu_Id, wa_Number, wa_NumberFull, wa_IssueDate, wa_Active, wa_us_IdInsert, wa_UserNameInsert, wa_DateInsert) VALUES
    (201, N'FS 1/2026', 1, 1, N'KG 1/2026', N'2026-11-21', 1, 2, N'Anna Nowak', N'2026-11-21 10:12:00');
INSERT INTO tb_war_Line (wl_wa_Id, wl_pr_Id, wl_dl_Id, wl_Count, wl_Manufacturer, wl_EAN, wl_Symbol, wl_Name, wl_DueDate, wl_Order) VALUES
    (1, 1, 1014, 1, N'Techno Import S.A.', N'5901234123457', N'TEL-01', N'Telefon X1', N'2028-11-21', 1);
INSERT INTO tb_war_SerialNumber (wsn_wl_Id, wsn_SerialNumber, wsn_Order) VALUES
    (1, N'SN-X1-0001', 1);
