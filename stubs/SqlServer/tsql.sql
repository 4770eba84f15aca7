-- Stand-in for SQL Server: the T-SQL built-ins this project's SQL uses, as PostgreSQL functions and views in schema tsql.
-- The stand-in installs them at start and puts tsql before pg_catalog on its search path, so they also stand in for
-- PostgreSQL's own functions of the same name where SQL Server's result type differs (SUM of int is int).
CREATE SCHEMA IF NOT EXISTS tsql;

CREATE OR REPLACE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp(3)';
CREATE OR REPLACE FUNCTION tsql.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION tsql.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos($2, $1)';
CREATE OR REPLACE FUNCTION tsql.scope_identity() RETURNS numeric LANGUAGE sql VOLATILE AS 'SELECT lastval()::numeric(38,0)';

CREATE OR REPLACE AGGREGATE tsql.sum(integer) (SFUNC = int4pl, STYPE = integer);

-- object_id('name') and syscolumns, for the column lists the query pages read
CREATE OR REPLACE FUNCTION tsql.object_id(text) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT c.oid::integer FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'dbo' AND lower(c.relname) = lower(regexp_replace($1, '^(\[?dbo\]?\.)?\[?([^]]*)\]?$', '\2'))
  ORDER BY c.relname = $1 DESC LIMIT 1 $$;
CREATE OR REPLACE VIEW tsql.syscolumns AS
  SELECT a.attrelid::integer AS id, a.attname::varchar(128) AS name, a.attnum::smallint AS colid
  FROM pg_attribute a WHERE a.attnum > 0 AND NOT a.attisdropped;
