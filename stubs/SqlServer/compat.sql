-- Stand-in for SQL Server's built-in functions, system views and implicit conversions, in the
-- PostgreSQL database that the SQL Server stand-in (SqlServerStandIn) serves. Loaded by start.sh
-- before fixture.sql, as the cluster's superuser. What PostgreSQL can't hold (TOP, [names], CONVERT,
-- IF/BEGIN/END, EXEC, ...) the stand-in rewrites or runs itself.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS dorlevel;
CREATE SCHEMA IF NOT EXISTS tsql;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = public, tsql', current_database()); END $$;
SET search_path = public, tsql;

-- bit columns are boolean: SQL Server stores 1/0 into them and compares them with integers.
UPDATE pg_catalog.pg_cast SET castcontext = 'a'
 WHERE (castsource, casttarget) IN (('integer'::regtype, 'boolean'::regtype), ('boolean'::regtype, 'integer'::regtype));
CREATE FUNCTION tsql.bool_int_eq(boolean, integer) RETURNS boolean IMMUTABLE LANGUAGE sql AS 'SELECT $1::integer = $2';
CREATE FUNCTION tsql.bool_int_ne(boolean, integer) RETURNS boolean IMMUTABLE LANGUAGE sql AS 'SELECT $1::integer <> $2';
CREATE FUNCTION tsql.int_bool_eq(integer, boolean) RETURNS boolean IMMUTABLE LANGUAGE sql AS 'SELECT $1 = $2::integer';
CREATE FUNCTION tsql.int_bool_ne(integer, boolean) RETURNS boolean IMMUTABLE LANGUAGE sql AS 'SELECT $1 <> $2::integer';
CREATE OPERATOR tsql.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_int_eq);
CREATE OPERATOR tsql.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_int_ne);
CREATE OPERATOR tsql.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_bool_eq);
CREATE OPERATOR tsql.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_bool_ne);

-- + joins strings (NULL when either side is NULL, as with CONCAT_NULL_YIELDS_NULL).
CREATE FUNCTION tsql.text_plus(text, text) RETURNS text IMMUTABLE LANGUAGE sql AS 'SELECT $1 || $2';
CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql.text_plus);

-- Date and time. GETDATE is the server's local time, read anew on each call.
CREATE FUNCTION tsql.getdate() RETURNS timestamp VOLATILE LANGUAGE sql
  AS $$SELECT date_trunc('milliseconds', clock_timestamp())::timestamp$$;
CREATE FUNCTION tsql.sysdatetime() RETURNS timestamp VOLATILE LANGUAGE sql AS 'SELECT clock_timestamp()::timestamp';
CREATE FUNCTION tsql.getutcdate() RETURNS timestamp VOLATILE LANGUAGE sql
  AS $$SELECT date_trunc('milliseconds', clock_timestamp() AT TIME ZONE 'UTC')$$;

CREATE FUNCTION tsql.dateadd(part text, n integer, d timestamp) RETURNS timestamp IMMUTABLE LANGUAGE sql AS $$
SELECT d + CASE
  WHEN lower(part) IN ('year', 'yy', 'yyyy') THEN make_interval(years => n)
  WHEN lower(part) IN ('quarter', 'qq', 'q') THEN make_interval(months => 3 * n)
  WHEN lower(part) IN ('month', 'mm', 'm') THEN make_interval(months => n)
  WHEN lower(part) IN ('week', 'wk', 'ww') THEN make_interval(weeks => n)
  WHEN lower(part) IN ('day', 'dd', 'd', 'dayofyear', 'dy', 'y', 'weekday', 'dw', 'w') THEN make_interval(days => n)
  WHEN lower(part) IN ('hour', 'hh') THEN make_interval(hours => n)
  WHEN lower(part) IN ('minute', 'mi', 'n') THEN make_interval(mins => n)
  WHEN lower(part) IN ('second', 'ss', 's') THEN make_interval(secs => n)
  WHEN lower(part) IN ('millisecond', 'ms') THEN make_interval(secs => n / 1000.0)
END $$;

-- DATEDIFF counts the part boundaries crossed between the two times, as SQL Server does.
CREATE FUNCTION tsql.datediff(part text, a timestamp, b timestamp) RETURNS integer IMMUTABLE LANGUAGE sql AS $$
SELECT (CASE
  WHEN p IN ('year', 'yy', 'yyyy') THEN extract(year FROM b) - extract(year FROM a)
  WHEN p IN ('quarter', 'qq', 'q') THEN (extract(year FROM b) * 4 + extract(quarter FROM b)) - (extract(year FROM a) * 4 + extract(quarter FROM a))
  WHEN p IN ('month', 'mm', 'm') THEN (extract(year FROM b) * 12 + extract(month FROM b)) - (extract(year FROM a) * 12 + extract(month FROM a))
  WHEN p IN ('day', 'dd', 'd', 'dayofyear', 'dy', 'y') THEN b::date - a::date
  WHEN p IN ('week', 'wk', 'ww') THEN ((b::date - extract(dow FROM b)::integer) - (a::date - extract(dow FROM a)::integer)) / 7
  WHEN p IN ('hour', 'hh') THEN (extract(epoch FROM date_trunc('hour', b)) - extract(epoch FROM date_trunc('hour', a))) / 3600
  WHEN p IN ('minute', 'mi', 'n') THEN (extract(epoch FROM date_trunc('minute', b)) - extract(epoch FROM date_trunc('minute', a))) / 60
  WHEN p IN ('second', 'ss', 's') THEN extract(epoch FROM date_trunc('second', b)) - extract(epoch FROM date_trunc('second', a))
  WHEN p IN ('millisecond', 'ms') THEN floor(extract(epoch FROM b) * 1000) - floor(extract(epoch FROM a) * 1000)
END)::integer FROM (SELECT lower(part) AS p) x $$;

-- DATEPART with SQL Server's defaults: weeks start on Sunday, 1 January is in week 1.
CREATE FUNCTION tsql.datepart(part text, d timestamp) RETURNS integer IMMUTABLE LANGUAGE sql AS $$
SELECT (CASE
  WHEN p IN ('year', 'yy', 'yyyy') THEN extract(year FROM d)
  WHEN p IN ('quarter', 'qq', 'q') THEN extract(quarter FROM d)
  WHEN p IN ('month', 'mm', 'm') THEN extract(month FROM d)
  WHEN p IN ('dayofyear', 'dy', 'y') THEN extract(doy FROM d)
  WHEN p IN ('day', 'dd', 'd') THEN extract(day FROM d)
  WHEN p IN ('week', 'wk', 'ww') THEN (extract(doy FROM d)::integer - 1 + extract(dow FROM date_trunc('year', d))::integer) / 7 + 1
  WHEN p IN ('weekday', 'dw', 'w') THEN extract(dow FROM d) + 1
  WHEN p IN ('iso_week', 'isowk', 'isoww') THEN extract(week FROM d)
  WHEN p IN ('hour', 'hh') THEN extract(hour FROM d)
  WHEN p IN ('minute', 'mi', 'n') THEN extract(minute FROM d)
  WHEN p IN ('second', 'ss', 's') THEN floor(extract(second FROM d))
  WHEN p IN ('millisecond', 'ms') THEN floor(extract(milliseconds FROM d))::integer % 1000
END)::integer FROM (SELECT lower(part) AS p) x $$;
CREATE FUNCTION tsql.year(d timestamp) RETURNS integer IMMUTABLE LANGUAGE sql AS 'SELECT extract(year FROM d)::integer';
CREATE FUNCTION tsql.month(d timestamp) RETURNS integer IMMUTABLE LANGUAGE sql AS 'SELECT extract(month FROM d)::integer';
CREATE FUNCTION tsql.day(d timestamp) RETURNS integer IMMUTABLE LANGUAGE sql AS 'SELECT extract(day FROM d)::integer';

-- CONVERT(datetime, text, style) and CONVERT(varchar, datetime, style): the stand-in rewrites those
-- into these two. Day-month-year styles 103-105, month-day-year 101 and 110, else year first.
CREATE FUNCTION tsql.text_to_timestamp(s text, style integer) RETURNS timestamp IMMUTABLE LANGUAGE plpgsql AS $$
DECLARE p text[]; y integer; m integer; d integer;
BEGIN
  IF s IS NULL THEN RETURN NULL; END IF;
  IF style IN (12, 112) THEN s := substr(s, 1, 4) || '-' || substr(s, 5, 2) || '-' || substr(s, 7); style := 120; END IF;
  p := regexp_split_to_array(btrim(s), '[^0-9]+');
  IF style % 100 IN (3, 4, 5) THEN d := p[1]; m := p[2]; y := p[3];
  ELSIF style % 100 IN (1, 10) THEN m := p[1]; d := p[2]; y := p[3];
  ELSE RETURN s::timestamp;
  END IF;
  IF y < 100 THEN y := y + 2000; END IF;
  RETURN make_timestamp(y, m, d, coalesce(p[4], '0')::integer, coalesce(p[5], '0')::integer, coalesce(p[6], '0')::double precision);
END $$;
CREATE FUNCTION tsql.timestamp_to_text(d timestamp, style integer) RETURNS text IMMUTABLE LANGUAGE sql AS $$
SELECT to_char(d, CASE style
  WHEN 101 THEN 'MM/DD/YYYY' WHEN 102 THEN 'YYYY.MM.DD' WHEN 103 THEN 'DD/MM/YYYY' WHEN 104 THEN 'DD.MM.YYYY'
  WHEN 105 THEN 'DD-MM-YYYY' WHEN 106 THEN 'DD Mon YYYY' WHEN 108 THEN 'HH24:MI:SS' WHEN 110 THEN 'MM-DD-YYYY'
  WHEN 111 THEN 'YYYY/MM/DD' WHEN 112 THEN 'YYYYMMDD' WHEN 23 THEN 'YYYY-MM-DD' WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS'
  WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' ELSE 'YYYY-MM-DD HH24:MI:SS' END) $$;

-- Strings. LEN ignores trailing blanks; CHARINDEX compares without case, as the CI collation does.
CREATE FUNCTION tsql.len(s text) RETURNS integer IMMUTABLE LANGUAGE sql AS $$SELECT length(rtrim(s, ' '))$$;
CREATE FUNCTION tsql.len(n numeric) RETURNS integer IMMUTABLE LANGUAGE sql AS 'SELECT length(n::text)';
CREATE FUNCTION tsql.charindex(find text, s text, start integer DEFAULT 1) RETURNS integer IMMUTABLE LANGUAGE sql AS $$
SELECT CASE WHEN find = '' THEN 0
  WHEN coalesce(start, 1) <= 1 THEN strpos(lower(s), lower(find))
  ELSE (SELECT CASE WHEN x.p = 0 THEN 0 ELSE x.p + start - 1 END FROM (SELECT strpos(lower(substr(s, start)), lower(find)) AS p) x)
END $$;
CREATE FUNCTION tsql.isnumeric(s text) RETURNS integer IMMUTABLE LANGUAGE sql AS $$
SELECT CASE WHEN s ~ '^\s*[-+]?([0-9]+(\.[0-9]*)?|\.[0-9]+)([eE][-+]?[0-9]+)?\s*$' THEN 1 ELSE 0 END $$;
CREATE FUNCTION tsql.isnumeric(n numeric) RETURNS integer IMMUTABLE LANGUAGE sql AS 'SELECT 1';
CREATE FUNCTION tsql.replicate(s text, n integer) RETURNS text IMMUTABLE LANGUAGE sql AS 'SELECT repeat(s, n)';
CREATE FUNCTION tsql.space(n integer) RETURNS text IMMUTABLE LANGUAGE sql AS $$SELECT repeat(' ', n)$$;
CREATE FUNCTION tsql.iif(c boolean, a anycompatible, b anycompatible) RETURNS anycompatible IMMUTABLE LANGUAGE sql
  AS 'SELECT CASE WHEN c THEN a ELSE b END';
CREATE FUNCTION tsql.newid() RETURNS uuid VOLATILE LANGUAGE sql AS 'SELECT gen_random_uuid()';

-- Session: the stand-in sets tsql.database and tsql.login when a client logs in.
CREATE FUNCTION tsql.db_name() RETURNS text STABLE LANGUAGE sql AS $$SELECT current_setting('tsql.database', true)$$;
CREATE FUNCTION tsql.suser_sname() RETURNS text STABLE LANGUAGE sql AS $$SELECT current_setting('tsql.login', true)$$;
CREATE FUNCTION tsql.scope_identity() RETURNS numeric VOLATILE LANGUAGE plpgsql AS $$
BEGIN RETURN lastval(); EXCEPTION WHEN object_not_in_prerequisite_state THEN RETURN NULL; END $$;

-- Object names as SQL Server code writes them: [dbo].[T], dbo.T, DB..T (DB other than the
-- connection's own database is schema lower(DB)), T.
CREATE FUNCTION tsql.object_schema(name text) RETURNS text STABLE LANGUAGE sql AS $$
SELECT CASE WHEN array_length(p, 1) < 3 OR p[array_length(p, 1) - 2] = ''
            OR lower(p[array_length(p, 1) - 2]) = lower(current_setting('tsql.database', true)) THEN 'public'
       ELSE lower(p[array_length(p, 1) - 2]) END
FROM (SELECT string_to_array(translate(name, '[]"', ''), '.') AS p) x $$;
CREATE FUNCTION tsql.object_regclass(name text) RETURNS regclass STABLE LANGUAGE sql AS $$
SELECT to_regclass(format('%I.%I', tsql.object_schema(name), lower(p[array_length(p, 1)])))
FROM (SELECT string_to_array(translate(name, '[]"', ''), '.') AS p) x $$;
CREATE FUNCTION tsql.object_id(name text, kind text DEFAULT NULL) RETURNS integer STABLE LANGUAGE sql AS $$
SELECT coalesce(tsql.object_regclass(name)::oid::integer,
  (SELECT min(f.oid)::integer FROM pg_proc f
    WHERE f.pronamespace = tsql.object_schema(name)::regnamespace
      AND f.proname = lower((string_to_array(translate(name, '[]"', ''), '.'))[array_length(string_to_array(name, '.'), 1)]))) $$;

-- SQL Server's name and byte length of a column type.
CREATE FUNCTION tsql.type_name(t oid) RETURNS text IMMUTABLE LANGUAGE sql AS $$
SELECT CASE typname WHEN 'citext' THEN 'nvarchar' WHEN 'text' THEN 'nvarchar' WHEN 'bpchar' THEN 'char'
  WHEN 'int4' THEN 'int' WHEN 'int8' THEN 'bigint' WHEN 'int2' THEN 'smallint' WHEN 'bool' THEN 'bit'
  WHEN 'timestamp' THEN 'datetime' WHEN 'timestamptz' THEN 'datetimeoffset' WHEN 'numeric' THEN 'decimal'
  WHEN 'float8' THEN 'float' WHEN 'float4' THEN 'real' WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bytea' THEN 'varbinary'
  ELSE typname::text END FROM pg_type WHERE oid = t $$;
CREATE FUNCTION tsql.type_length(t oid, typmod integer) RETURNS integer IMMUTABLE LANGUAGE sql AS $$
SELECT CASE WHEN typname IN ('varchar', 'bpchar') AND typmod > 0 THEN typmod - 4
  WHEN typname = 'numeric' THEN CASE WHEN typmod < 0 THEN 17 WHEN (typmod - 4) >> 16 <= 9 THEN 5
    WHEN (typmod - 4) >> 16 <= 19 THEN 9 WHEN (typmod - 4) >> 16 <= 28 THEN 13 ELSE 17 END
  WHEN typlen > 0 THEN CASE typname WHEN 'timestamp' THEN 8 WHEN 'date' THEN 3 WHEN 'time' THEN 5 ELSE typlen END
  ELSE -1 END FROM pg_type WHERE oid = t $$;
CREATE FUNCTION tsql.col_length(tbl text, col text) RETURNS smallint STABLE LANGUAGE sql AS $$
SELECT tsql.type_length(a.atttypid, a.atttypmod)::smallint FROM pg_attribute a
 WHERE a.attrelid = tsql.object_regclass(tbl) AND a.attname = lower(col) AND a.attnum > 0 AND NOT a.attisdropped $$;

-- Column and alias spellings: PostgreSQL folds unquoted names to lower case, SQL Server keeps them.
-- The stand-in records the names of the tables it creates here and gives result columns these
-- spellings; a name it has not seen comes back in upper case, as the ERP's tables spell theirs.
CREATE TABLE tsql.spelling (name text PRIMARY KEY, spelling text NOT NULL);
CREATE FUNCTION tsql.spelled(name name) RETURNS citext STABLE LANGUAGE sql
  AS 'SELECT coalesce((SELECT spelling FROM tsql.spelling WHERE spelling.name = $1), upper($1))::citext';

-- System views of the connection's own database (schema public, shown as dbo). The stand-in
-- reads INFORMATION_SCHEMA.X as tsql.x; sysobjects is found through the search path.
CREATE VIEW tsql.tables AS
SELECT coalesce(tsql.db_name(), current_database())::citext AS table_catalog, 'dbo'::citext AS table_schema,
       tsql.spelled(c.relname) AS table_name, (CASE WHEN c.relkind IN ('v', 'm') THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'p', 'v', 'm');
CREATE VIEW tsql.columns AS
SELECT coalesce(tsql.db_name(), current_database())::citext AS table_catalog, 'dbo'::citext AS table_schema,
       tsql.spelled(c.relname) AS table_name, tsql.spelled(a.attname) AS column_name, a.attnum::integer AS ordinal_position,
       pg_get_expr(d.adbin, d.adrelid)::citext AS column_default,
       (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable,
       tsql.type_name(a.atttypid)::citext AS data_type,
       (CASE WHEN tsql.type_name(a.atttypid) IN ('nvarchar', 'varchar', 'char', 'varbinary')
             THEN tsql.type_length(a.atttypid, a.atttypmod) END) AS character_maximum_length,
       (CASE WHEN a.atttypid = 'numeric'::regtype THEN CASE WHEN a.atttypmod > 0 THEN (a.atttypmod - 4) >> 16 ELSE 38 END
             WHEN a.atttypid = 'integer'::regtype THEN 10 WHEN a.atttypid = 'bigint'::regtype THEN 19
             WHEN a.atttypid = 'smallint'::regtype THEN 5 END)::smallint AS numeric_precision,
       (CASE WHEN a.atttypid = 'numeric'::regtype THEN CASE WHEN a.atttypmod > 0 THEN (a.atttypmod - 4) & 65535 ELSE 0 END
             WHEN a.atttypid IN ('integer'::regtype, 'bigint'::regtype, 'smallint'::regtype) THEN 0 END) AS numeric_scale
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
  LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
 WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'p', 'v', 'm') AND a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW tsql.sysobjects AS
SELECT tsql.spelled(c.relname) AS name, c.oid::integer AS id,
       (CASE WHEN c.relkind IN ('v', 'm') THEN 'V' ELSE 'U' END)::citext AS xtype,
       (CASE WHEN c.relkind IN ('v', 'm') THEN 'V' ELSE 'U' END)::citext AS type, 1 AS uid, 0 AS parent_obj
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'p', 'v', 'm')
UNION ALL
SELECT tsql.spelled(f.proname), f.oid::integer, (CASE f.prokind WHEN 'p' THEN 'P' ELSE 'FN' END)::citext,
       (CASE f.prokind WHEN 'p' THEN 'P' ELSE 'FN' END)::citext, 1, 0
  FROM pg_proc f WHERE f.pronamespace = 'public'::regnamespace
   AND NOT EXISTS (SELECT 1 FROM pg_depend e WHERE e.objid = f.oid AND e.deptype = 'e');
