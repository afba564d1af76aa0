-- Stand-in for SQL Server (which cannot be had here): the provider in this folder translates the
-- product's T-SQL to PostgreSQL and hands it to Npgsql. This file creates in PostgreSQL the SQL
-- Server built-ins that the translated SQL still calls. It is idempotent and is loaded into a fresh
-- database before db/*.sql.

-- ISNULL(a, '') is kept as isnull (every other ISNULL becomes COALESCE). As on SQL Server, '' turns
-- into the type of a: 0 for numbers.
CREATE OR REPLACE FUNCTION isnull(a anycompatible, b anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS $$ SELECT COALESCE(a, b) $$;
CREATE OR REPLACE FUNCTION isnull(a text, b text) RETURNS text
    LANGUAGE sql IMMUTABLE AS $$ SELECT COALESCE(a, b) $$;
CREATE OR REPLACE FUNCTION isnull(a integer, b text) RETURNS integer
    LANGUAGE sql IMMUTABLE AS $$ SELECT COALESCE(a, CAST(NULLIF(trim(b), '') AS integer), 0) $$;
CREATE OR REPLACE FUNCTION isnull(a bigint, b text) RETURNS bigint
    LANGUAGE sql IMMUTABLE AS $$ SELECT COALESCE(a, CAST(NULLIF(trim(b), '') AS bigint), 0) $$;
CREATE OR REPLACE FUNCTION isnull(a numeric, b text) RETURNS numeric
    LANGUAGE sql IMMUTABLE AS $$ SELECT COALESCE(a, CAST(NULLIF(trim(b), '') AS numeric), 0) $$;

-- GETDATE() and GETUTCDATE(): local and UTC time without a time zone, like datetime.
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT LOCALTIMESTAMP $$;
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT now() AT TIME ZONE 'UTC' $$;

-- LEN ignores trailing blanks.
CREATE OR REPLACE FUNCTION len(s text) RETURNS integer
    LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(s, ' ')) $$;

-- STUFF(s, start, length, insert): replace length characters at start (1-based).
CREATE OR REPLACE FUNCTION stuff(s text, start integer, n integer, ins text) RETURNS text
    LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN s IS NULL OR start < 1 OR start > length(s) + 1 OR n < 0 THEN NULL
                ELSE overlay(s PLACING COALESCE(ins, '') FROM start FOR n) END $$;

-- '+' on strings concatenates, as in T-SQL (NULL + 'x' is NULL).
DO $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+'
                   AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
        CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
    END IF;
END $$;

-- sys.objects and sys.columns for the catalogue queries (names upper-cased; nvarchar(n) has
-- MAX_LENGTH 2n bytes as on SQL Server, text has -1).
CREATE SCHEMA IF NOT EXISTS sys;
CREATE OR REPLACE VIEW sys.objects AS
    SELECT upper(c.relname)::varchar AS name, c.oid::integer AS object_id,
           (CASE c.relkind WHEN 'v' THEN 'V' WHEN 'm' THEN 'V' ELSE 'U' END)::varchar AS type
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('r', 'p', 'v', 'm') AND n.nspname = current_schema();
CREATE OR REPLACE VIEW sys.columns AS
    SELECT a.attrelid::integer AS object_id, upper(a.attname)::varchar AS name, a.attnum::integer AS column_id,
           (CASE WHEN a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) AND a.atttypmod > 4 THEN 2 * (a.atttypmod - 4)
                 WHEN a.attlen > 0 THEN a.attlen ELSE -1 END)::integer AS max_length,
           (CASE WHEN a.attnotnull THEN 0 ELSE 1 END)::integer AS is_nullable
    FROM pg_attribute a JOIN sys.objects o ON o.object_id = a.attrelid::integer
    WHERE a.attnum > 0 AND NOT a.attisdropped;
