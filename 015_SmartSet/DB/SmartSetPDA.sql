-- Handheld database schema (SQLite). The SQL Server Compact stand-in (stubs/SqlServerCe) makes
-- DB/SmartSetPDA.sdf from this script when the file is absent; DataExchange_PC's DataBaseManager
-- fills these tables from DB/SmartSet.mdb before the file goes to the handheld.
CREATE TABLE tb_User (userid INTEGER PRIMARY KEY, username TEXT NOT NULL, userpwd TEXT, userlevel INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tb_MeterKey (ID INTEGER PRIMARY KEY, MeterNo TEXT, KEK TEXT, LLSKey TEXT, HLSKey_Unicast TEXT, EKey TEXT,
  AKey TEXT, BKey TEXT, HLSKey_Global TEXT);
