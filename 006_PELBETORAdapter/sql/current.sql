-- Functions of the main (HIS) database that the Adapter's SQL calls and that the database must already hold.
-- Run once on the main database: psql -f 006_PELBETORAdapter/sql/current.sql
CREATE SCHEMA IF NOT EXISTS current;

-- current.isnull(value, default): the value, or the default when it is NULL (stock recompute, dispensing lists).
CREATE OR REPLACE FUNCTION current.isnull(anycompatible, anycompatible) RETURNS anycompatible
    AS 'SELECT COALESCE($1, $2)' LANGUAGE sql IMMUTABLE;

-- current.sumtext(text): the texts of a group joined in one (ICD lists of a visit).
DROP AGGREGATE IF EXISTS current.sumtext(text);
CREATE AGGREGATE current.sumtext(text) (SFUNC = textcat, STYPE = text, INITCOND = '');

-- current.syncmisa: the receipts sent to MISA AMIS (Misa.MisaAdapter). Its INSERT gives the values in
-- this column order, with no column list.
CREATE TABLE IF NOT EXISTS current.syncmisa (
    mabn varchar(20), makb varchar(20), maba varchar(20), soct varchar(50), loaipt varchar(50),
    tenkh varchar(255), lydo text, tongtienct numeric(18,2), thangkt varchar(2), namkt varchar(4),
    ngayct timestamp without time zone, ngayguict timestamp without time zone, syncresult text,
    oid bigserial
);
