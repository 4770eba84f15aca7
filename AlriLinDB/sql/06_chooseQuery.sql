-- The ad-hoc query page (HouseWebApplication/chooseQuery.aspx): [operator] holds the choices of its lists (type 'field':
-- aggregates of a column, the first one none; 'symbol': comparisons; 'logic': how conditions join, the first one none; the page shows operatorName and puts displayName into the SQL),
-- [where] gives its condition grid one row for each of the first five rows.
CREATE TABLE dbo."operator" (
  "id" int NOT NULL,
  "type" varchar(10) NOT NULL,
  "operatorName" varchar(20) NOT NULL,
  "displayName" varchar(20) NOT NULL,
  PRIMARY KEY ("id")
);
CREATE TABLE dbo."where" (
  "id" int NOT NULL,
  PRIMARY KEY ("id")
);

INSERT INTO dbo."operator" ("id", "type", "operatorName", "displayName") VALUES
  (1, 'field', '', ''), (2, 'field', 'count', '计数'), (3, 'field', 'sum', '求和'), (4, 'field', 'avg', '平均'),
  (5, 'field', 'max', '最大'), (6, 'field', 'min', '最小'),
  (11, 'symbol', '=', '等于'), (12, 'symbol', '<>', '不等于'), (13, 'symbol', '>', '大于'), (14, 'symbol', '>=', '大于等于'),
  (15, 'symbol', '<', '小于'), (16, 'symbol', '<=', '小于等于'), (17, 'symbol', 'like', '包含'),
  (21, 'logic', '无', ''), (22, 'logic', '并且', 'and'), (23, 'logic', '或者', 'or');
INSERT INTO dbo."where" ("id") VALUES (1), (2), (3), (4), (5);
