-- Views the entity classes map, each built from the base tables its columns come from. Column names and types as the
-- classes map them; a house's project is the first seven characters of its houseNo (projectNo + building + unit + room).

-- a house with its building, unit, room cell, details and state
CREATE VIEW dbo."vi_houseDetail" AS
SELECT b."projectNo", b."buildingsNo", b."buildingsName", b."buildingType", b."layerCount", b."houseType", b."randMode",
       b."JPGUrl", u."unitNo", u."unitName", u."roomNum", u."lineCount", u."columnCount", d."columnFlag", d."lineFlag",
       d."houseNo", d."houseState", d."roomCode", d."businessNo", d."businessFlag", h."houseName", h."layerNum", h."holdsNo",
       h."holdsName", h."buildArea", h."estBuildArea", h."estSaleArea", h."estSetArea", h."saleArea", h."setArea",
       h."publicArea", h."balconyArea", h."toward", h."layerHight", h."agentPrice", h."salePrice", h."Note", h."regPerson",
       h."regDate", s."codename" AS "houseStateName", s."Color"
FROM dbo."buildingBase" b
JOIN dbo."buildingUnit" u ON u."projectNo" = b."projectNo" AND u."buildingsNo" = b."buildingsNo"
JOIN dbo."buildingUnitDetail" d ON d."projectNo" = u."projectNo" AND d."buildingsNo" = u."buildingsNo" AND d."unitNo" = u."unitNo"
JOIN dbo."houseDetail" h ON h."houseNo" = d."houseNo"
JOIN dbo."houseState" s ON s."code" = d."houseState";

-- what each business should receive, has received and still owes
CREATE VIEW dbo."vi_houseGathering" AS
SELECT i."shouleMoney", a."acceptMoney",
       CAST(COALESCE(i."shouleMoney", 0) - COALESCE(a."acceptMoney", 0) AS numeric(19,2)) AS "owed",
       i."businessNo", i."houseNo", i."houseName", s."roomCode" AS "roomNo", i."shouldDate",
       CAST(substr(i."houseNo", 1, 7) AS varchar(50)) AS "projectNo"
FROM (SELECT "businessNo", CAST(max("houseNo") AS varchar(50)) AS "houseNo", CAST(max("houseName") AS varchar(50)) AS "houseName",
             sum("shouldMoney") AS "shouleMoney", CAST(max("shouldDate") AS varchar(50)) AS "shouldDate"
      FROM dbo."houseGatheringItems" GROUP BY "businessNo") i
LEFT JOIN (SELECT "businessNo", sum("acceptMoney") AS "acceptMoney" FROM dbo."houseGatheringDetail" GROUP BY "businessNo") a
       ON a."businessNo" = i."businessNo"
LEFT JOIN dbo."houseSale" s ON s."businessNo" = i."businessNo";

-- each payment item of a business: what it should bring and what came in
CREATE VIEW dbo."vi_houseLoans" AS
SELECT i."businessNo", i."itemNo", i."itemsName", sum(i."shouldMoney") AS "totleshouldMoney",
       COALESCE((SELECT sum(g."acceptMoney") FROM dbo."houseGatheringDetail" g
        WHERE g."businessNo" = i."businessNo" AND g."itemNo" = i."itemNo"), 0) AS "totleacceptMoney"
FROM dbo."houseGatheringItems" i
GROUP BY i."businessNo", i."itemNo", i."itemsName";

-- sales whose commission is not yet paid, with the sales person's bonus formula
CREATE VIEW dbo."vi_scaleDetail" AS
SELECT s."businessNo", s."houseNo", s."houseName", s."salePerson", s."customerNo", s."customerName", s."cardID",
       s."totalMoney", d."houseState", CAST(substr(s."houseNo", 1, 7) AS varchar(50)) AS "projectNo",
       (SELECT sum(i."shouldMoney") FROM dbo."houseGatheringItems" i WHERE i."businessNo" = s."businessNo") AS "shouldMoney",
       (SELECT sum(g."acceptMoney") FROM dbo."houseGatheringDetail" g WHERE g."businessNo" = s."businessNo") AS "alreadyMoney",
       e."empName", f."bonusFormula", s."salePrice" AS "housePrice", s."saleArea"
FROM dbo."houseSale" s
JOIN dbo."empManage" e ON CAST(e."empNO" AS varchar) = s."salePerson"
LEFT JOIN dbo."bonusFormula" f ON f."code" = e."bonusFormula"
LEFT JOIN dbo."buildingUnitDetail" d ON d."houseNo" = s."houseNo"
WHERE COALESCE(s."PushMoneyFlag", 0) <> 1;

-- sales with their project and the area / money adjustment after measuring
CREATE VIEW dbo."Vi_CxhouseSalesource" AS
SELECT s."businessNo", s."houseName", s."saleArea", s."saleTotal", s."realArea", s."realMoney",
       COALESCE(s."realArea" - s."saleArea", 0) AS "adjustArea", COALESCE(s."realMoney" - s."saleTotal", 0) AS "adjustMoney",
       s."customerName", s."cardID", s."mobileTel", s."salePerson", p."projectNo", p."projectName"
FROM dbo."houseSale" s
LEFT JOIN dbo."projectDeatil" p ON p."projectNo" = substr(s."houseNo", 1, 7);

-- reminders: bookings coming due and payment items falling due that are not yet paid in full
CREATE VIEW dbo."vi_businessRemid" AS
SELECT CAST('预订到期：' || s."houseName" AS varchar(72)) AS "Note", s."businessNo", CAST('预订到期' AS varchar(4)) AS "businType",
       CASE WHEN s."dueDate" ~ '^\d{4}([-/]\d{1,2}[-/]\d{1,2}|\d{4})( |$)' THEN CAST(s."dueDate" AS date) END AS "dateColumn"
FROM dbo."houseSale" s
WHERE s."dueDate" ~ '^\d{4}([-/]\d{1,2}[-/]\d{1,2}|\d{4})( |$)' AND COALESCE(s."dueSaleFlag", 0) = 0 AND COALESCE(s."returnFlag", 0) = 0
UNION ALL
SELECT CAST('应收款项：' || l."itemsName" || ' ' || i."houseName" AS varchar(72)), l."businessNo", CAST('应收款项' AS varchar(4)),
       CASE WHEN i."shouldDate" ~ '^\d{4}([-/]\d{1,2}[-/]\d{1,2}|\d{4})( |$)' THEN CAST(i."shouldDate" AS date) END
FROM dbo."vi_houseLoans" l
JOIN dbo."houseGatheringItems" i ON i."businessNo" = l."businessNo" AND i."itemNo" = l."itemNo"
WHERE i."shouldDate" ~ '^\d{4}([-/]\d{1,2}[-/]\d{1,2}|\d{4})( |$)' AND COALESCE(l."totleacceptMoney", 0) < COALESCE(l."totleshouldMoney", 0);

-- the server's date and time as text
CREATE VIEW dbo."vi_getdate" AS
SELECT CAST(to_char(localtimestamp, 'YYYY-MM-DD HH24:MI:SS') AS varchar(30)) AS "rq";

-- operators
CREATE VIEW dbo."vi_operatorList" AS
SELECT "Number", "Name", CAST("zzjg" AS varchar(50)) AS "zzjg", "EmpID", CAST("yhlb" AS varchar(50)) AS "yhlb"
FROM dbo."T_Operator";
