-- Running numbers of PGCapso and dmkhachhang.CreateMakh: one counter per loaixn, month and year.
-- No entity describes this table; the program applies this script before it numbers.
CREATE SCHEMA IF NOT EXISTS phatsinh;
CREATE TABLE IF NOT EXISTS phatsinh.capso (oid bigserial, loaixn text, stt numeric, thang text, nam text);
