-- State of the SQL Server stand-in (sqlserver.py): a secure instance with one sysadmin login and
-- one login that isn't one.
ATTACH DATABASE ':memory:' AS sys;
CREATE TABLE logins (name TEXT PRIMARY KEY, password TEXT, sysadmin INTEGER);
INSERT INTO logins VALUES ('dba', 'Dba#2026', 1), ('reader', 'Reader#2026', 0);
CREATE TABLE serverproperties (name TEXT PRIMARY KEY, value);
INSERT INTO serverproperties VALUES ('InstanceName', 'SQLEXPRESS'), ('ProductVersion', '15.0.2000.5'),
    ('Edition', 'Developer Edition (64-bit)'), ('IsIntegratedSecurityOnly', 1);
CREATE TABLE sys.configurations (name TEXT, value_in_use INTEGER);
INSERT INTO sys.configurations VALUES ('xp_cmdshell', 0), ('default trace enabled', 1);
CREATE TABLE sys.server_principals (name TEXT, is_disabled INTEGER);
INSERT INTO sys.server_principals VALUES ('sa', 1), ('dba', 0), ('reader', 0);
CREATE TABLE sys.dm_server_services (servicename TEXT, status_desc TEXT);
INSERT INTO sys.dm_server_services VALUES ('SQL Server (SQLEXPRESS)', 'Running'),
    ('SQL Server Agent (SQLEXPRESS)', 'Stopped');
