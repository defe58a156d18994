-- Stand-in for SQL Server's client on PostgreSQL: the T-SQL built-ins the given SQL uses,
-- added as database objects. Load before db/schema.sql. The statement forms PostgreSQL cannot
-- parse (IF EXISTS, UPDATE alias ... FROM, EXEC, TOP, LIKE) are rewritten by SqlServerCommand.

-- nvarchar: the text type of the tables (db/schema.sql) and of CAST(x AS nvarchar). Over citext,
-- so that =, IN, DISTINCT and ORDER BY ignore case as under SQL Server's default collation.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE DOMAIN nvarchar AS citext;

-- ISNULL(x, y)
CREATE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';

-- GETDATE(): the server's local date and time
CREATE FUNCTION getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT LOCALTIMESTAMP(3)';

-- 'a' + b string concatenation (NULL when either side is NULL, as in T-SQL)
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- EXEC READ_CUSTOM_CHAR_WBS wbs_id: the custom characteristics of WBS tasks (object type 1),
-- one row per characteristic, FIELD_NAME naming its column in CUSTOM_TASK_CHAR_DETAILS.
-- Only a WBS that exists has them. (The tables come later, from db/schema.sql.)
SET check_function_bodies = off;
CREATE FUNCTION READ_CUSTOM_CHAR_WBS(p_wbs_id int)
  RETURNS TABLE (CHAR_ID int, CHAR_NAME varchar, FIELD_NAME varchar, DATA_TYPE int)
  LANGUAGE sql STABLE AS $$
  SELECT DISTINCT C.CHAR_ID, C.CHAR_NAME, L.FIELD_NAME, C.DATA_TYPE
  FROM CUSTOM_CHAR_MSTR C INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK L ON L.CHAR_ID = C.CHAR_ID AND L.OBJECT_TYPE = 1
  WHERE EXISTS (SELECT 1 FROM WBS_HEADER WHERE WBS_HEADER.WBS_ID = p_wbs_id)
  ORDER BY L.FIELD_NAME
$$;
