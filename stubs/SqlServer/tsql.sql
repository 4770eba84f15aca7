-- Stand-in for SQL Server: the T-SQL built-ins this project's SQL uses, as PostgreSQL functions and views in schema tsql.
-- The stand-in installs them at start and puts tsql before pg_catalog on its search path, so they also stand in for
-- PostgreSQL's own functions of the same name where SQL Server's result type differs (SUM of int is int).
--
-- How the stand-in runs EXEC [@RETURN_VALUE =] proc @a = x [OUTPUT], ... (LINQ to SQL's wrappers, raw "exec pro_... @p"):
-- it calls the PostgreSQL function (or procedure) of that name in schema dbo, case-insensitively, passing named arguments
-- by the function's argument names (the T-SQL names without @) and positional ones in order.
--   * an OUT or INOUT argument whose name an OUTPUT argument of the EXEC names goes back into that parameter;
--   * an OUT column "RETURN_VALUE", or the value of a function that returns a plain integer, is the return status;
--   * every other column (RETURNS TABLE / SETOF, or OUT columns no OUTPUT argument names) is the procedure's result set.
CREATE SCHEMA IF NOT EXISTS tsql;

CREATE OR REPLACE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp(3)';
CREATE OR REPLACE FUNCTION tsql.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION tsql.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
-- case-insensitive as the Chinese_PRC_CI_AS collation; an empty pattern is found nowhere
CREATE OR REPLACE FUNCTION tsql.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE
  AS $$ SELECT CASE WHEN $1 = '' THEN 0 ELSE strpos(lower($2), lower($1)) END $$;
CREATE OR REPLACE FUNCTION tsql.scope_identity() RETURNS numeric LANGUAGE sql VOLATILE AS 'SELECT lastval()::numeric(38,0)';

CREATE OR REPLACE AGGREGATE tsql.sum(integer) (SFUNC = int4pl, STYPE = integer);

-- '%' + @x + '%': + joins strings
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace WHERE n.nspname = 'tsql' AND o.oprname = '+') THEN
    CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
END $$;

-- object_id('name') and syscolumns, for the column lists the query pages read
CREATE OR REPLACE FUNCTION tsql.object_id(text) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT c.oid::integer FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'dbo' AND lower(c.relname) = lower(regexp_replace($1, '^(\[?dbo\]?\.)?\[?([^]]*)\]?$', '\2'))
  ORDER BY c.relname = $1 DESC LIMIT 1 $$;
CREATE OR REPLACE VIEW tsql.syscolumns AS
  SELECT a.attrelid::integer AS id, a.attname::varchar(128) AS name, a.attnum::smallint AS colid
  FROM pg_attribute a WHERE a.attnum > 0 AND NOT a.attisdropped;
