-- The stored procedures and functions the code calls, as PostgreSQL functions in schema dbo named as the code names them.
-- The SQL Server stand-in runs "EXEC [@RETURN_VALUE =] proc @a = x [OUTPUT]" as a call of the function of that name,
-- arguments by the names below (the T-SQL names without @): an INOUT/OUT argument goes back into the OUTPUT parameter of
-- the same name, a plain integer result is the return status, and RETURNS TABLE columns are the result set
-- (stubs/SqlServer/tsql.sql).

-- the projects an operator works on
CREATE FUNCTION dbo."fn_projectNo"("empID" int) RETURNS TABLE("projectNo" varchar(50)) LANGUAGE sql STABLE AS $$
  SELECT "projectNo" FROM dbo."OperatorProject" WHERE "empID" = $1
$$;

-- the next project number: the year and a three-digit sequence within it (2012001, 2012002, ...)
CREATE FUNCTION dbo."pro_GetprojectDeatilID"(INOUT "pID" char(7)) LANGUAGE sql AS $$
  SELECT CAST(to_char(localtimestamp, 'YYYY') || lpad(CAST(COALESCE(max(CAST(substr("projectNo", 5, 3) AS int)), 0) + 1 AS text), 3, '0') AS char(7))
  FROM dbo."projectDeatil" WHERE "projectNo" ~ ('^' || to_char(localtimestamp, 'YYYY') || '\d{3}$')
$$;

-- the next business number of a table: the date and a four-digit sequence within it
CREATE FUNCTION dbo."pro_createBusinessNo"("tableName" varchar(50)) RETURNS TABLE("businessNo" varchar(50)) LANGUAGE plpgsql AS $$
DECLARE prefix text := to_char(localtimestamp, 'YYYYMMDD'); last text;
BEGIN
  EXECUTE format('SELECT max("businessNo") FROM dbo.%I WHERE "businessNo" ~ $1', "tableName") INTO last USING '^' || prefix || '\d{4}$';
  RETURN QUERY SELECT CAST(prefix || lpad(CAST(COALESCE(CAST(substr(last, 9) AS int), 0) + 1 AS text), 4, '0') AS varchar(50));
END $$;

-- the next customer number of a project: the project number and a four-digit sequence within it
CREATE FUNCTION dbo."pro_createCustomerNo"("projectNo" varchar(50)) RETURNS TABLE("customerNo" varchar(64)) LANGUAGE sql AS $$
  SELECT CAST($1 || lpad(CAST(COALESCE(max(CAST(substr(c."customerNo", length($1) + 1) AS int)), 0) + 1 AS text), 4, '0') AS varchar(64))
  FROM dbo."costumerDetail" c WHERE c."projectNo" = $1 AND substr(c."customerNo", 1, length($1)) = $1
    AND substr(c."customerNo", length($1) + 1) ~ '^\d{1,9}$'
$$;

-- the operators an operator may manage: all for the super-admin role 00, else the others of their projects outside role 00
CREATE FUNCTION dbo."pro_operatorList"("empID" numeric(18,0))
RETURNS TABLE("Number" varchar(15), "Name" varchar(10), "yhlb" varchar(10), "EmpID" numeric(18,0)) LANGUAGE sql STABLE AS $$
  SELECT o."Number", o."Name", o."yhlb", o."EmpID" FROM dbo."T_Operator" o
  WHERE EXISTS (SELECT 1 FROM dbo."T_Operator" me WHERE me."EmpID" = $1 AND me."yhlb" = '00')
     OR o."EmpID" = $1
     OR (COALESCE(o."yhlb", '') <> '00' AND EXISTS (SELECT 1 FROM dbo."OperatorProject" a JOIN dbo."OperatorProject" b ON b."projectNo" = a."projectNo"
                                                    WHERE a."empID" = $1 AND b."empID" = o."EmpID"))
  ORDER BY o."EmpID"
$$;

-- hands the sales business of employee emp1 (empManage.empNO) to emp2; returns the number of records moved
CREATE FUNCTION dbo."pro_businessChange"("emp1" varchar(50), "emp2" varchar(50)) RETURNS int LANGUAGE plpgsql AS $$
DECLARE n int; moved int := 0;
BEGIN
  UPDATE dbo."houseSale" SET "salePerson" = "emp2" WHERE "salePerson" = "emp1"; GET DIAGNOSTICS n = ROW_COUNT; moved := moved + n;
  UPDATE dbo."costumerDetail" SET "salePerson" = "emp2" WHERE "salePerson" = "emp1"; GET DIAGNOSTICS n = ROW_COUNT; moved := moved + n;
  UPDATE dbo."VIPDetial" SET "salePerson" = "emp2" WHERE "salePerson" = "emp1"; GET DIAGNOSTICS n = ROW_COUNT; moved := moved + n;
  RETURN moved;
END $$;

-- lays out a building's rooms from its units, as houseCreateGuide.createUnitDetail does: one buildingUnitDetail and one
-- houseDetail per line and column of each unit, state 01 (not chosen). Rooms already there stay; rooms without business
-- that fall outside the units' grids go.
CREATE FUNCTION dbo."Pro_autoCreateBuildingLayout"("projectNo" varchar(50), "buildingNo" varchar(50)) RETURNS int LANGUAGE plpgsql AS $$
DECLARE u record; i int; j int; room text; no text; pname text; bname text;
BEGIN
  SELECT p."projectName" INTO pname FROM dbo."projectDeatil" p WHERE p."projectNo" = "Pro_autoCreateBuildingLayout"."projectNo";
  SELECT b."buildingsName" INTO bname FROM dbo."buildingBase" b
  WHERE b."projectNo" = "Pro_autoCreateBuildingLayout"."projectNo" AND b."buildingsNo" = "buildingNo";
  DELETE FROM dbo."houseDetail" h USING dbo."buildingUnitDetail" d
  WHERE h."houseNo" = d."houseNo" AND d."projectNo" = "Pro_autoCreateBuildingLayout"."projectNo" AND d."buildingsNo" = "buildingNo"
    AND d."businessNo" IS NULL AND NOT EXISTS (SELECT 1 FROM dbo."buildingUnit" x WHERE x."projectNo" = d."projectNo"
        AND x."buildingsNo" = d."buildingsNo" AND x."unitNo" = d."unitNo" AND d."lineFlag" <= x."lineCount" AND d."columnFlag" <= x."columnCount");
  DELETE FROM dbo."buildingUnitDetail" d
  WHERE d."projectNo" = "Pro_autoCreateBuildingLayout"."projectNo" AND d."buildingsNo" = "buildingNo" AND d."businessNo" IS NULL
    AND NOT EXISTS (SELECT 1 FROM dbo."buildingUnit" x WHERE x."projectNo" = d."projectNo" AND x."buildingsNo" = d."buildingsNo"
        AND x."unitNo" = d."unitNo" AND d."lineFlag" <= x."lineCount" AND d."columnFlag" <= x."columnCount");
  FOR u IN SELECT * FROM dbo."buildingUnit" x WHERE x."projectNo" = "Pro_autoCreateBuildingLayout"."projectNo" AND x."buildingsNo" = "buildingNo"
           ORDER BY x."unitNo" LOOP
    FOR i IN 1 .. COALESCE(u."lineCount", 0) LOOP
      FOR j IN 1 .. COALESCE(u."columnCount", 0) LOOP
        room := i::text || CASE WHEN length(j::text) < 2 THEN lpad(j::text, 2, '0') ELSE j::text END;
        no := u."projectNo" || u."buildingsNo" || u."unitNo" || room;
        CONTINUE WHEN EXISTS (SELECT 1 FROM dbo."buildingUnitDetail" d WHERE d."houseNo" = no);
        INSERT INTO dbo."buildingUnitDetail" ("rowID", "projectNo", "buildingsNo", "unitNo", "houseNo", "houseState", "roomCode", "lineFlag", "columnFlag")
        VALUES (gen_random_uuid(), u."projectNo", u."buildingsNo", u."unitNo", no, '01', room, i, j);
        INSERT INTO dbo."houseDetail" ("rowID", "projectNo", "buildingsNo", "unitNo", "houseNo", "roomCode", "houseName")
        VALUES (gen_random_uuid(), u."projectNo", u."buildingsNo", u."unitNo", no, room,
                COALESCE(pname, '') || COALESCE(bname, '') || COALESCE(u."unitName", '') || room || '号');
      END LOOP;
    END LOOP;
  END LOOP;
  RETURN 0;
END $$;

-- after a project (key = projectNo), a building (key = projectNo + buildingsNo) or a house (key = houseNo) is deleted:
-- removes what hangs on it
CREATE FUNCTION dbo."pro_deleteProject"("key" varchar(100), "kind" varchar(20)) RETURNS int LANGUAGE plpgsql AS $$
BEGIN
  IF "kind" = '删除项目' THEN
    DELETE FROM dbo."houseDetail" WHERE "projectNo" = "key";
    DELETE FROM dbo."buildingUnitDetail" WHERE "projectNo" = "key";
    DELETE FROM dbo."buildingUnit" WHERE "projectNo" = "key";
    DELETE FROM dbo."buildingBase" WHERE "projectNo" = "key";
    DELETE FROM dbo."houseType" WHERE "projectNo" = "key";
    DELETE FROM dbo."OperatorProject" WHERE "projectNo" = "key";
    DELETE FROM dbo."noticeProject" WHERE "projectNo" = "key";
  ELSIF "kind" = '删除楼栋' THEN
    DELETE FROM dbo."houseDetail" WHERE "projectNo" || "buildingsNo" = "key";
    DELETE FROM dbo."buildingUnitDetail" WHERE "projectNo" || "buildingsNo" = "key";
    DELETE FROM dbo."buildingUnit" WHERE "projectNo" || "buildingsNo" = "key";
    DELETE FROM dbo."buildingBase" WHERE "projectNo" || "buildingsNo" = "key";
  ELSIF "kind" = '删除房屋' THEN
    DELETE FROM dbo."houseDetail" WHERE "houseNo" = "key";
    DELETE FROM dbo."buildingUnitDetail" WHERE "houseNo" = "key";
  END IF;
  RETURN 0;
END $$;

-- sales control totals of each building (project and building as LIKE patterns, % = all)
CREATE FUNCTION dbo."pro_houseSaleTotal"("projectno" varchar(50), "buildingsNo" varchar(50))
RETURNS TABLE("项目名称" varchar(50), "楼栋编号" varchar(50), "楼栋名称" varchar(50), "总套数" int, "未售" int, "预留" int, "预订" int,
              "认购" int, "已售" int, "总面积" double precision, "已售面积" double precision, "销售金额" double precision)
LANGUAGE sql STABLE AS $$
  SELECT max(p."projectName"), v."buildingsNo", max(v."buildingsName"), CAST(count(*) AS int),
         CAST(count(*) FILTER (WHERE v."houseState" = '01') AS int), CAST(count(*) FILTER (WHERE v."houseState" = '02') AS int),
         CAST(count(*) FILTER (WHERE v."houseState" = '03') AS int), CAST(count(*) FILTER (WHERE v."houseState" = '04') AS int),
         CAST(count(*) FILTER (WHERE v."houseState" = '05') AS int), sum(v."buildArea"),
         sum(s."saleArea") FILTER (WHERE v."houseState" = '05'), sum(s."totalMoney") FILTER (WHERE v."houseState" IN ('04', '05'))
  FROM dbo."vi_houseDetail" v
  LEFT JOIN dbo."projectDeatil" p ON p."projectNo" = v."projectNo"
  LEFT JOIN dbo."houseSale" s ON s."businessNo" = v."businessNo"
  WHERE v."projectNo" LIKE $1 AND v."buildingsNo" LIKE $2
  GROUP BY v."projectNo", v."buildingsNo"
  ORDER BY v."projectNo", v."buildingsNo"
$$;

-- the sales of a project registered from day rq1 to day rq2 (yyyyMMdd)
CREATE FUNCTION dbo."pro_houseSaleTotalDetail"("projectno" varchar(50), "rq1" varchar(8), "rq2" varchar(8))
RETURNS TABLE("项目名称" varchar(50), "业务编号" varchar(50), "房屋名称" varchar(50), "客户姓名" varchar(50), "证件号码" varchar(50),
              "销售面积" double precision, "单价" double precision, "总价" double precision, "房屋状态" varchar(50),
              "销售人员" varchar(50), "登记日期" timestamp)
LANGUAGE sql STABLE AS $$
  SELECT p."projectName", s."businessNo", s."houseName", s."customerName", s."cardID", s."saleArea", s."salePrice", s."totalMoney",
         h."codename", e."empName", s."regDate"
  FROM dbo."houseSale" s
  LEFT JOIN dbo."projectDeatil" p ON p."projectNo" = substr(s."houseNo", 1, 7)
  LEFT JOIN dbo."buildingUnitDetail" d ON d."houseNo" = s."houseNo"
  LEFT JOIN dbo."houseState" h ON h."code" = d."houseState"
  LEFT JOIN dbo."empManage" e ON CAST(e."empNO" AS varchar) = s."salePerson"
  WHERE substr(s."houseNo", 1, 7) LIKE $1 AND to_char(s."regDate", 'YYYYMMDD') BETWEEN $2 AND $3
  ORDER BY s."regDate"
$$;
