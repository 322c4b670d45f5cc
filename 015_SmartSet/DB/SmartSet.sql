-- SmartSet database schema (SQLite). The OleDb stand-in (stubs/OleDbSqlite) makes DB/SmartSet.mdb
-- from this script when the file is absent. Columns read by position keep their place (tb_User,
-- tb_MeterKey, t_main_object, t_attr_object).

-- Users, groups and rights
CREATE TABLE tb_User (userid INTEGER PRIMARY KEY AUTOINCREMENT, IsSuper INTEGER NOT NULL DEFAULT 0,
  username TEXT NOT NULL, userpwd TEXT, userlevel INTEGER NOT NULL DEFAULT 0, usermemo TEXT,
  usergroup INTEGER NOT NULL DEFAULT 0, Ext01 TEXT);
CREATE TABLE tb_Group (ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT NOT NULL,
  GroupLevel INTEGER NOT NULL DEFAULT 0, GroupMemo TEXT, Ext01 TEXT);
CREATE TABLE tb_GroupUser (ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER, UserID INTEGER);
CREATE TABLE tb_GroupRight (ID INTEGER PRIMARY KEY AUTOINCREMENT, GroupID INTEGER, ProductFuncID INTEGER,
  Reserved1 INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tb_UserRight (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserID INTEGER, ProductFuncID INTEGER,
  Reserved1 INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tb_Product (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProductCode INTEGER, ProductName TEXT,
  ProjectCode INTEGER);
CREATE TABLE tb_Function (ID INTEGER PRIMARY KEY AUTOINCREMENT, FunctionCode INTEGER, FunctionName TEXT,
  ParentFunctionCode INTEGER NOT NULL DEFAULT 0, AccessLevel INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tb_ProductFunc (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProductID INTEGER, FunctionID INTEGER,
  Reserved1 INTEGER NOT NULL DEFAULT 0);
-- A product or function is authorized while its link is kept by the last access-right sync (Reserved1 = 1).
CREATE VIEW v_AuthorizedFunction AS
  SELECT pf.ID AS ProductFuncID, f.ID AS FunctionID, f.FunctionCode, f.FunctionName, f.ParentFunctionCode,
    f.AccessLevel, p.ID AS ProductID, p.ProductCode, p.ProductName, p.ProjectCode
  FROM tb_ProductFunc pf JOIN tb_Function f ON f.ID = pf.FunctionID JOIN tb_Product p ON p.ID = pf.ProductID
  WHERE pf.Reserved1 = 1;
CREATE VIEW v_AuthorizedProduct AS
  SELECT DISTINCT ProductID, ProductCode, ProductName, ProjectCode FROM v_AuthorizedFunction;
CREATE VIEW v_GetAuthorizedUserFunction AS
  SELECT ur.UserID, a.FunctionID, a.FunctionCode, a.FunctionName, a.ParentFunctionCode, a.AccessLevel,
    a.ProductID, a.ProductCode, a.ProductName, a.ProjectCode
  FROM tb_UserRight ur JOIN v_AuthorizedFunction a ON a.ProductFuncID = ur.ProductFuncID
  WHERE ur.Reserved1 = 1;

-- Keys
CREATE TABLE tb_MeterKey (ID INTEGER PRIMARY KEY AUTOINCREMENT, MeterNo TEXT, KEK TEXT, LLSKey TEXT,
  HLSKey_Unicast TEXT, EKey TEXT, AKey TEXT, BKey TEXT, HLSKey_Global TEXT, UpgradeKey TEXT, m_key TEXT,
  ClientMacAddress TEXT);
CREATE TABLE tb_MeterKeyExpiryTime (ID INTEGER PRIMARY KEY AUTOINCREMENT, MeterNo TEXT, ImportTime DATETIME,
  ExpiryDay TEXT, ExpiryTime DATETIME, ClientMacAddress TEXT);
CREATE TABLE tb_TransportKey (ID INTEGER PRIMARY KEY AUTOINCREMENT, TransportKeyName TEXT, TransportKeyValue TEXT);
CREATE TABLE tb_Beryl06SetMeterKeyLog (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, MeterNo TEXT,
  KeyClientMacAddr TEXT, KeyValue TEXT, Result TEXT, DTime DATETIME);

-- COSEM objects, units and events
CREATE TABLE tb_class (class_id INTEGER PRIMARY KEY, class_name TEXT);
CREATE TABLE tb_usetype (usetypeid INTEGER PRIMARY KEY, usetypename TEXT);
-- meterphase: 0 for every meter, 1 for poly-phase meters only (the Registers page asks 0 for a single-phase meter, 1 else).
CREATE TABLE tb_obis_definition (obis TEXT, obj_name TEXT, pro_class_id TEXT, pro_alt_class_id TEXT,
  usetypeid INTEGER, funcid TEXT, meterphase INTEGER NOT NULL DEFAULT 0);
CREATE TABLE t_objectlist (id INTEGER PRIMARY KEY, impl_class_id INTEGER, class_version INTEGER, obis TEXT,
  short_name TEXT, is_attribute INTEGER, seq_no INTEGER, access_mode INTEGER, obj_set_ver TEXT);
CREATE VIEW v_objlist_obis_detail AS
  SELECT o.id, o.impl_class_id, o.class_version, o.obis, o.short_name, o.is_attribute, o.seq_no, o.access_mode,
    o.obj_set_ver, d.obj_name, d.usetypeid, d.funcid
  FROM t_objectlist o LEFT JOIN tb_obis_definition d ON d.obis = o.obis;
CREATE TABLE tb_unit_definition (enum_id INTEGER PRIMARY KEY, ui_notation TEXT);
CREATE TABLE tb_eventlog (eventid TEXT, dlmsmeter INTEGER, descriptions TEXT);
CREATE TABLE tb_EventDescription (EventId TEXT, Description TEXT);
CREATE TABLE t_main_object (id INTEGER PRIMARY KEY, object_name TEXT, class_id INTEGER, obis TEXT);
CREATE TABLE t_attr_object (id INTEGER PRIMARY KEY, attr_name TEXT, attr_id TEXT, attr_type TEXT, len INTEGER,
  main_id INTEGER, array_table TEXT);

-- Areas, concentrators (DCUs) and meters
CREATE TABLE tb_Area (ID INTEGER PRIMARY KEY AUTOINCREMENT, AreaName TEXT);
CREATE TABLE tb_DeviceList (ID INTEGER PRIMARY KEY AUTOINCREMENT, DeviceNo TEXT, AccountNo TEXT, Address TEXT,
  Name TEXT, DeviceType INTEGER, ConcentratorNo TEXT, AreaName TEXT, SapId INTEGER);
CREATE TABLE tb_Concentrator (ID INTEGER PRIMARY KEY AUTOINCREMENT, DeviceNo TEXT, AccountNo TEXT, Address TEXT,
  ConcentratorName TEXT, ConcentratorNo TEXT, ConcentratorID INTEGER NOT NULL DEFAULT 0,
  AreaID INTEGER NOT NULL DEFAULT 0, SapId INTEGER NOT NULL DEFAULT 0, LowerAddr TEXT, IPAddr TEXT, Port TEXT,
  RemoteConnType INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tb_Meter (ID INTEGER PRIMARY KEY AUTOINCREMENT, DeviceNo TEXT, AccountNo TEXT, Address TEXT,
  MeterName TEXT, ConcentratorNo TEXT, ConcentratorID INTEGER NOT NULL DEFAULT 0,
  AreaID INTEGER NOT NULL DEFAULT 0, SapId INTEGER NOT NULL DEFAULT 0, LowerAddr TEXT, IPAddr TEXT, Port TEXT,
  RemoteConnType INTEGER NOT NULL DEFAULT 0, DeviceType INTEGER NOT NULL DEFAULT 1);
CREATE TABLE tb_SimNo (ID INTEGER PRIMARY KEY AUTOINCREMENT, MeterNO TEXT, SIMNO TEXT, SIMSN TEXT, IP TEXT);

-- Meter readings kept by MeterHistory: the reading itself (Data, serialized) and/or the XML file it was saved to
CREATE TABLE tb_MeterHistory (ID INTEGER PRIMARY KEY AUTOINCREMENT, MeterNo TEXT, CopyDateTime DATETIME, XmlPath TEXT,
  Data BLOB);

-- Load profiles saved from the read forms (one row per cell) and the batch transfer results
CREATE TABLE tb_LoadProfile (ID INTEGER PRIMARY KEY AUTOINCREMENT, OBIS TEXT, MeterNo TEXT, InsertTime DATETIME,
  MeterTime DATETIME, ColID INTEGER, ColTitle TEXT, ColValue TEXT);
CREATE TABLE tb_MultiTransfer_MeterNoInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, MeterNo TEXT,
  iTransferRlt INTEGER NOT NULL DEFAULT 0, LastTime TEXT);

-- DCU test statistics
CREATE TABLE tb_Staf (ID INTEGER PRIMARY KEY AUTOINCREMENT, spid TEXT, time_seg TEXT, obis_type TEXT,
  total TEXT, success TEXT, rate TEXT, datavalue TEXT);
CREATE TABLE tb_Record (ID INTEGER PRIMARY KEY AUTOINCREMENT, time_operation DATETIME, time_seg TEXT,
  type_obis TEXT, type_sapid TEXT, result_operation TEXT);

-- The first group and user that the login needs: Admin, password "admin", its password stored
-- as 011_EncryDecryLib's EncryptStrToStr gives it (IUser decrypts it with DecryptStrToStr).
INSERT INTO tb_Group (ID, GroupName, GroupLevel, GroupMemo) VALUES (1, 'Administrators', 3, 'Administrators');
INSERT INTO tb_User (userid, IsSuper, username, userpwd, userlevel, usermemo, usergroup)
  VALUES (1, 1, 'Admin', '7TksdeLKLls=', 3, 'Administrator', 1);
INSERT INTO tb_GroupUser (GroupID, UserID) VALUES (1, 1);

-- The units of the register scaler_unit (the DLMS/COSEM unit enumeration), as the read forms show them.
INSERT INTO tb_unit_definition (enum_id, ui_notation) VALUES
  (1, 'a'), (2, 'mo'), (3, 'wk'), (4, 'd'), (5, 'h'), (6, 'min'), (7, 's'), (8, '°'), (9, '°C'), (10, 'currency'),
  (11, 'm'), (12, 'm/s'), (13, 'm³'), (14, 'm³'), (15, 'm³/h'), (16, 'm³/h'), (17, 'm³/d'), (18, 'm³/d'), (19, 'l'),
  (20, 'kg'), (21, 'N'), (22, 'Nm'), (23, 'Pa'), (24, 'bar'), (25, 'J'), (26, 'J/h'), (27, 'W'), (28, 'VA'),
  (29, 'var'), (30, 'Wh'), (31, 'VAh'), (32, 'varh'), (33, 'A'), (34, 'C'), (35, 'V'), (36, 'V/m'), (37, 'F'),
  (38, 'Ω'), (39, 'Ωm²/m'), (40, 'Wb'), (41, 'T'), (42, 'A/m'), (43, 'H'), (44, 'Hz'), (45, '1/(Wh)'),
  (46, '1/(varh)'), (47, '1/(VAh)'), (48, 'V²h'), (49, 'A²h'), (50, 'kg/s'), (51, 'S'), (52, 'K'), (53, '1/(V²h)'),
  (54, '1/(A²h)'), (55, '1/m³'), (56, '%'), (57, 'Ah'), (255, '');

-- The COSEM classes of the meter's objects, which the Read window's Registers page offers.
INSERT INTO tb_class (class_id, class_name) VALUES
  (1, 'Data'), (3, 'Register'), (4, 'Extended register'), (5, 'Demand register'), (7, 'Profile generic'), (8, 'Clock'),
  (11, 'Special days table'), (15, 'Association LN'), (18, 'Image transfer'), (20, 'Activity calendar'),
  (22, 'Single action schedule'), (23, 'IEC HDLC setup'), (29, 'Auto connect'), (44, 'PPP setup'), (70, 'Disconnect control');
-- The meter's registers and a few objects (OBIS in hex), which the Registers page lists by class and reads (attribute 2);
-- the profile pages' channel lists name their capture objects by the same names.
INSERT INTO tb_obis_definition (obis, obj_name, pro_class_id, pro_alt_class_id, meterphase) VALUES
  ('0000010000FF', 'Clock', '8', '8', 0), ('0000600100FF', 'Serial number', '1', '1', 0),
  ('0100010800FF', 'Active energy import', '3', '3', 0), ('0100200700FF', 'Voltage L1', '3', '3', 0),
  ('01001F0700FF', 'Current L1', '3', '3', 0), ('0100012300FF', 'Contract demand', '3', '3', 0),
  ('0100012500FF', 'Demand deviation duration', '3', '3', 0), ('010000090BFF', 'Clock synchronisation limit', '3', '3', 0),
  ('01005E621BFF', 'Constant configuration timeout', '3', '3', 0), ('01005E6225FF', 'Permanently open', '3', '3', 0),
  ('01001F2300FF', 'Button connect', '3', '3', 0), ('0100010600FF', 'Maximum demand import', '4', '4', 0),
  ('0100010400FF', 'Demand import', '5', '5', 0);
-- Read All's objects (OBIS as written) and their attributes (attr_type as Read All names the types, len in bytes).
INSERT INTO t_main_object (id, object_name, class_id, obis) VALUES
  (1, 'Clock', 8, '0.0.1.0.0.255'), (2, 'Serial number', 1, '0.0.96.1.0.255'), (3, 'Active energy import', 3, '1.0.1.8.0.255'),
  (4, 'Voltage L1', 3, '1.0.32.7.0.255'), (5, 'Current L1', 3, '1.0.31.7.0.255');
INSERT INTO t_attr_object (id, attr_name, attr_id, attr_type, len, main_id, array_table) VALUES
  (1, 'Time', '2', 'date_time', 12, 1, NULL), (2, 'Time zone', '3', 'long', 2, 1, NULL), (3, 'Value', '2', 'octet-string', 11, 2, NULL),
  (4, 'Value', '2', 'double-long-unsigned', 4, 3, NULL), (5, 'Value', '2', 'long-unsigned', 2, 4, NULL),
  (6, 'Value', '2', 'long-unsigned', 2, 5, NULL);
