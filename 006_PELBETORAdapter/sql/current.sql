-- Functions of the main (HIS) database that the Adapter's SQL calls and that the database must already hold.
-- Run once on the main database: psql -f 006_PELBETORAdapter/sql/current.sql
CREATE SCHEMA IF NOT EXISTS current;

-- current.isnull(value, default): the value, or the default when it is NULL (stock recompute, dispensing lists).
CREATE OR REPLACE FUNCTION current.isnull(anycompatible, anycompatible) RETURNS anycompatible
    AS 'SELECT COALESCE($1, $2)' LANGUAGE sql IMMUTABLE;

-- current.sumtext(text): the texts of a group joined in one (ICD lists of a visit).
DROP AGGREGATE IF EXISTS current.sumtext(text);
CREATE AGGREGATE current.sumtext(text) (SFUNC = textcat, STYPE = text, INITCOND = '');
