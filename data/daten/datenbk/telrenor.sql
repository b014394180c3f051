-- Schema of telrenor.mdb (an SQLite database, see stubs/OleDb). Ids are GUIDs stored as "{guid}" text.
CREATE TABLE tbl_data (id TEXT COLLATE NOCASE PRIMARY KEY, xml TEXT);
CREATE TABLE tbl_users (id TEXT COLLATE NOCASE PRIMARY KEY, xml TEXT);
CREATE TABLE tbl_config (id TEXT COLLATE NOCASE PRIMARY KEY, xml TEXT);
CREATE TABLE tbl_liz (id TEXT COLLATE NOCASE PRIMARY KEY, xml TEXT);
CREATE TABLE tbl_db_config (my_key TEXT PRIMARY KEY, my_value TEXT);
INSERT INTO tbl_db_config (my_key, my_value) VALUES ('db_version_number', '1,4');
INSERT INTO tbl_db_config (my_key, my_value) VALUES ('db_release_number', '1');
