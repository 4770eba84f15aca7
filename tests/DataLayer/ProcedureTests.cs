/*
 * Exercises the AlriLinDB database layer against a live test database. Each test writes its own
 * rows through the LINQ data context or raw SQL, calls a procedure, function or view the way a
 * page does, and asserts on what it reads back. A random tag scopes each test's rows, while the
 * seeded operator, roles and menus are shared by all tests. The static constructor points
 * DbHelperSQL at the same connection string the contexts use, so both access paths reach one
 * database. Building is the common setup: it creates a project, building and unit, then runs the
 * layout procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using AlriLinDB;
using Tests.Fixture;
using Xunit;

namespace Tests.DataLayer
{
    /// <summary>AlriLinDB's seed data, procedures and views, as the pages call them, through the SQL Server stand-in.</summary>
    public class ProcedureTests
    {
        /// <summary>
        /// Each call opens a new context, so a test that reopens one after SubmitChanges reads
        /// database values rather than entities the first context still tracks.
        /// </summary>
        static RenbeZoDataClassesDataContext Db() { return new RenbeZoDataClassesDataContext(TestDatabase.ConnectionString); }

        /// <summary>
        /// A "p" plus six hex digits of a GUID, e.g. "p3fa91c", lets a test filter its own rows
        /// apart from the seed data and other tests.
        /// </summary>
        static string Tag() { return "p" + Guid.NewGuid().ToString("N").Substring(0, 6); }   // 7 characters, as a project number

        /// <summary>
        /// Runs before any test in the class, so Query and ExecuteSql reach the same database as
        /// Db(). Reading ConnectionString here also starts that database on first use.
        /// </summary>
        static ProcedureTests() { DBUtility.DbHelperSQL.connectionString = TestDatabase.ConnectionString; }

        static DataTable Query(string sql, params SqlParameter[] prms)
        {
            // Only the first result table is kept. Callers index Rows[0], so the SQL must return
            // at least one row.
            return DBUtility.DbHelperSQL.Query(sql, prms).Tables[0];
        }

        /// <summary>A project with one building of one unit of lines x columns, laid out by the procedure as houseCreateGuide does.</summary>
        static void Building(string project, int lines, int columns)
        {
            using (var db = Db())
            {
                // The project, building "001" and unit "01" rows are submitted before the layout
                // procedure runs, because it reads the unit's line and column counts from them.
                db.projectDeatil.InsertOnSubmit(new projectDeatil { rowID = Guid.NewGuid(), projectNo = project, projectName = "花园" });
                db.buildingBase.InsertOnSubmit(new buildingBase { rowID = Guid.NewGuid(), projectNo = project, buildingsNo = "001", buildingsName = "1栋" });
                db.buildingUnit.InsertOnSubmit(new buildingUnit { rowID = Guid.NewGuid(), projectNo = project, buildingsNo = "001", unitNo = "01", unitName = "1单元", lineCount = lines, columnCount = columns });
                db.SubmitChanges();
                // A return value of 0 is taken as success; later assertions rely on the rooms this
                // creates in buildingUnitDetail.
                Assert.Equal(0, db.Pro_autoCreateBuildingLayout(project, "001"));
            }
        }

        [Fact]
        public void Seed_OperatorSignsInAndHisRoleOpensEveryMenuPage()
        {
            using (var db = Db())
            {
                // The seeded operator must match exactly once on number and password "admin" and
                // carry role code "00".
                var user = db.T_Operator.Where(p => (p.Number == "admin") && (p.Password == "admin")).ToList();   // Default.aspx
                Assert.Equal("00", Assert.Single(user).yhlb);
                // The cross join of operators and rights rows keeps the row whose qxdm equals this
                // operator's yhlb, which yields the role's rights string.
                var rights = db.T_Operator.SelectMany(p1 => db.PURVIEW, (p1, p2) => new { p1, p2 })                 // Left.aspx
                    .Where(pair => pair.p1.yhlb.ToString() == pair.p2.qxdm.ToString() && pair.p1.Number == user[0].Number)
                    .Select(pair => pair.p2.purview1).ToList();
                // Splits the rights string on ';', keeps entries ending "=0" and takes the code
                // before '='. For example, "0101=0;0102=1" gives ["0101"].
                var allowed = rights[0].Split(';').Where(s => s.EndsWith("=0")).Select(s => s.Substring(0, s.IndexOf('='))).ToList();
                var classes = db.purview_class.Select(c => c.ClassNo).ToList();
                // Climbs four directories from the test output folder to the web site's source
                // folder.
                string site = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../AlriLin/src");
                foreach (var item in db.PURVIEW_LIST.ToList())
                {
                    Assert.Contains(item.dm, allowed);
                    Assert.Contains(item.@class, classes);
                    // Drops any query string so the menu entry's page path can be checked as a
                    // file.
                    Assert.True(File.Exists(Path.Combine(site, item.frmName.Split('?')[0])), item.frmName);
                }
                Assert.Equal(7, classes.Count);
            }
        }

        [Fact]
        public void Layout_CreatesTheUnitsRoomsAndFollowsAChangedUnit()
        {
            string project = Tag();
            Building(project, 2, 2);
            using (var db = Db())
            {
                var rooms = db.vi_houseDetail.Where(p => p.projectNo == project).OrderBy(p => p.houseNo).ToList();
                // Two lines by two columns give codes built from the floor and a two-digit column:
                // 101, 102, 201, 202.
                Assert.Equal(new[] { "101", "102", "201", "202" }, rooms.Select(r => r.roomCode));
                // The house number joins the project, building "001", unit "01" and room code
                // "101".
                Assert.Equal(project + "00101101", rooms[0].houseNo);
                Assert.Equal("花园1栋1单元101号", rooms[0].houseName);
                // Every new room starts in state "01"; room 101 shows the colour #FFFFFF.
                Assert.All(rooms, r => Assert.Equal("01", r.houseState));
                Assert.Equal("#FFFFFF", rooms[0].Color);

                // Giving room 202 a business number makes it a room in use.
                db.buildingUnitDetail.Single(p => p.houseNo == project + "00101202").businessNo = "b" + project;   // a room with business
                // Cutting the unit to one line and rerunning the layout must remove room 201 but
                // keep 202, which carries a business.
                db.buildingUnit.Single(p => p.projectNo == project).lineCount = 1;
                db.SubmitChanges();
                db.Pro_autoCreateBuildingLayout(project, "001");
            }
            using (var db = Db())
                Assert.Equal(new[] { "101", "102", "202" }, db.vi_houseDetail.Where(p => p.projectNo == project).OrderBy(p => p.houseNo).Select(r => r.roomCode));
        }

        [Fact]
        public void Layout_RoomsOfElevenFloorsAndColumnsGetCodesAndNumbersOfTheirOwn()
        {
            string project = Tag();
            Building(project, 11, 11);
            using (var db = Db())
            {
                var codes = db.vi_houseDetail.Where(p => p.projectNo == project).Select(r => r.roomCode).ToList();
                // Eleven by eleven gives 121 rooms, and both room codes and house numbers must
                // stay distinct. Floor 10 column 1 is "1001", which must not collide with floor
                // 1's "101".
                Assert.Equal(121, codes.Distinct().Count());
                Assert.Equal(121, db.buildingUnitDetail.Where(p => p.projectNo == project).Select(r => r.houseNo).Distinct().Count());
                Assert.Contains("101", codes);
                Assert.Contains("1001", codes);
                Assert.Contains("1002", codes);
            }
        }

        [Fact]
        public void Numbers_FollowOnFromTheLastOneIssued()
        {
            string project = Tag();
            using (var db = Db())
            {
                // Both calls start from the same "2012001"; the procedure overwrites the ref
                // argument with the next free number.
                string first = "2012001", second = "2012001";
                db.pro_GetprojectDeatilID(ref first);                                                       // projectAdd.aspx
                // Once the first number exists as a project, the second call must return exactly
                // one more.
                db.projectDeatil.InsertOnSubmit(new projectDeatil { rowID = Guid.NewGuid(), projectNo = first, projectName = project });
                db.SubmitChanges();
                db.pro_GetprojectDeatilID(ref second);
                Assert.Equal(int.Parse(first) + 1, int.Parse(second));

                // The procedure returns a single row for 'houseSale'. After a sale with that
                // number is inserted, the next call must return that number plus one.
                string business = Query("exec pro_createBusinessNo 'houseSale'").Rows[0]["businessNo"].ToString();     // reserHouseAdd.aspx
                db.houseSale.InsertOnSubmit(new houseSale { rowID = Guid.NewGuid(), businessNo = business, houseNo = project, houseName = project });
                db.costumerDetail.InsertOnSubmit(new costumerDetail { rowID = Guid.NewGuid(), projectNo = project, customerNo = project + "0009", customerName = "客户" });
                db.SubmitChanges();
                Assert.Equal(long.Parse(business) + 1, long.Parse(Query("exec pro_createBusinessNo 'houseSale'").Rows[0]["businessNo"].ToString()));
                // With customer project+"0009" stored, the next customer number for the project
                // must be project+"0010".
                Assert.Equal(project + "0010", Query("exec pro_createCustomerNo @projectNo", new SqlParameter("@projectNo", project)).Rows[0]["customerNo"]);
            }
        }

        [Fact]
        public void OperatorList_ShowsAllToRole00AndOthersOnlyTheirProjectsPeople()
        {
            string project = Tag();
            // Four operators are numbered project+"0" to project+"3"; the first three have role
            // "01" and the last has role "00".
            var ops = new[] { "01", "01", "01", "00" }.Select((role, i) => new T_Operator { ID = "1", Number = project + i, Name = "员工", Password = "000000", yhlb = role }).ToList();
            using (var db = Db())
            {
                db.T_Operator.InsertAllOnSubmit(ops);
                // Submitting here lets the database assign EmpID, which the next insert reads.
                db.SubmitChanges();
                // Links operators 0, 1 and 3 to the project and leaves operator 2 unlinked.
                db.OperatorProject.InsertAllOnSubmit(new[] { 0, 1, 3 }.Select(i => new OperatorProject { rowID = Guid.NewGuid(), empID = (int)ops[i].EmpID, projectNo = project }));
                db.SubmitChanges();
            }
            // Runs the list procedure as the given operator and keeps only this test's operators,
            // found by their number prefix.
            Func<T_Operator, IEnumerable<string>> list = me => Query("exec pro_operatorList @empID", new SqlParameter("@empID", me.EmpID.ToString()))
                .Rows.Cast<DataRow>().Select(r => r["Number"].ToString()).Where(n => n.StartsWith(project));
            // A role "01" operator gets exactly numbers 0 and 1, so neither the unlinked operator
            // 2 nor the role "00" operator 3 appears.
            Assert.Equal(new[] { project + "0", project + "1" }, list(ops[0]));                              // operatorSet.aspx
            Assert.Equal(ops.Select(o => o.Number), list(ops[3]));
        }

        [Fact]
        public void DeleteProject_RemovesWhatHangsOnTheBuildingOrTheProject()
        {
            string project = Tag(), other = Tag();
            Building(project, 1, 2);
            Building(other, 1, 1);
            // "删除楼栋" is passed the project number followed by building "001", while "删除项目" below
            // is passed the project number alone.
            DBUtility.DbHelperSQL.ExecuteSql("exec pro_deleteProject '" + project + "001" + "','删除楼栋'");          // houseCreateGuideBuild.aspx
            DBUtility.DbHelperSQL.ExecuteSql("exec pro_deleteProject '" + other + "','删除项目'");                    // projectList.aspx
            using (var db = Db())
                foreach (var p in new[] { project, other })
                {
                    // After either kind of delete, the project must have no units, rooms or
                    // houseDetail rows left.
                    Assert.Equal(0, db.buildingUnit.Count(x => x.projectNo == p) + db.buildingUnitDetail.Count(x => x.projectNo == p));
                    Assert.Equal(0, db.houseDetail.Count(x => x.projectNo == p));
                }
        }

        [Fact]
        public void SalesStatistics_CountTheBuildingsHousesAndListTheDaysSales()
        {
            string project = Tag();
            Building(project, 1, 3);
            using (var db = Db())
            {
                var room = db.buildingUnitDetail.First(p => p.projectNo == project);
                // The first of the three rooms gets state "05" and a sale of 500000 dated now.
                room.houseState = "05";
                room.businessNo = "s" + project;
                db.houseSale.InsertOnSubmit(new houseSale { rowID = Guid.NewGuid(), businessNo = room.businessNo, houseNo = room.houseNo, houseName = "一号",
                                                           customerName = "张三", totalMoney = 500000, saleArea = 90, regDate = DateTime.Now });
                db.SubmitChanges();
            }
            using (var conn = new SqlConnection(TestDatabase.ConnectionString))                           // the StatReport pages' SqlDataSources
            {
                var total = new DataTable();
                var cmd = new SqlCommand("SELECT * FROM dbo.pro_houseSaleTotal(@projectno, @buildingsNo)", conn);
                cmd.Parameters.AddWithValue("@projectno", project);
                // Passes "%" for the building; the totals must still cover the project's one
                // building.
                cmd.Parameters.AddWithValue("@buildingsNo", "%");
                new SqlDataAdapter(cmd).Fill(total);
                var row = Assert.Single(total.Rows.Cast<DataRow>());
                // Expects 3 rooms, 2 unsold, 1 sold and 500000.0 as the amount, with each value
                // compared by its type as well as its value.
                Assert.Equal(new object[] { 3, 2, 1, 500000.0 }, new[] { row["总套数"], row["未售"], row["已售"], row["销售金额"] });

                var detail = new DataTable();
                // Both date bounds are today as yyyyMMdd, which takes in the sale just stamped
                // DateTime.Now.
                string today = DateTime.Now.ToString("yyyyMMdd");
                cmd = new SqlCommand("SELECT * FROM dbo.pro_houseSaleTotalDetail(@projectno, @rq1, @rq2)", conn);
                cmd.Parameters.AddWithValue("@projectno", project);
                cmd.Parameters.AddWithValue("@rq1", today);
                cmd.Parameters.AddWithValue("@rq2", today);
                new SqlDataAdapter(cmd).Fill(detail);
                Assert.Equal("张三", Assert.Single(detail.Rows.Cast<DataRow>())["客户姓名"]);
            }
        }

        [Fact]
        public void GatheringViews_OweByProjectAndDropACommissionOncePaid()
        {
            string project = Tag(), business = "g" + project;
            using (var db = Db())
            {
                // The employee's bonusFormula holds the tag, which matches the code of the formula
                // row inserted next; empNO is filled at SubmitChanges and used as the sale's
                // salePerson.
                var emp = new empManage { rowID = Guid.NewGuid(), unitCode = project, empName = "李四", bonusFormula = project };
                db.empManage.InsertOnSubmit(emp);
                db.bonusFormula.InsertOnSubmit(new bonusFormula { rowID = Guid.NewGuid(), code = project, codeName = "提成", bonusFormula1 = "总金额*0.01" });
                db.SubmitChanges();
                db.houseSale.InsertOnSubmit(new houseSale { rowID = Guid.NewGuid(), businessNo = business, houseNo = project + "00101011", houseName = "一号", salePerson = emp.empNO.ToString() });
                // 1000 is due on item 0103 and 400 has been received, leaving 600 owed.
                db.houseGatheringItems.InsertOnSubmit(new houseGatheringItems { rowID = Guid.NewGuid(), businessNo = business, houseNo = project + "00101011", houseName = "一号", itemNo = "0103", shouldMoney = 1000, shouldDate = "2026-01-01" });
                db.houseGatheringDetail.InsertOnSubmit(new houseGatheringDetail { rowID = Guid.NewGuid(), businessNo = business, houseNo = project + "00101011", itemNo = "0103", acceptMoney = 400 });
                // Links operator 1 to the project, so that fn_projectNo(1) is expected to return
                // it.
                db.OperatorProject.InsertOnSubmit(new OperatorProject { rowID = Guid.NewGuid(), empID = 1, projectNo = project });
                db.SubmitChanges();
            }
            var owed = Query("select * from vi_houseGathering where owed<>0 and " + " projectNo in (select projectNo from dbo.fn_projectNo(" + 1 + "))" + " order by shouldDate desc")
                .Rows.Cast<DataRow>().Single(r => (string)r["businessNo"] == business);                  // houseGatheringList.aspx
            // Parses the value from text as a float, as the grid does, and expects 600 = 1000 -
            // 400.
            Assert.Equal(600f, float.Parse(owed["owed"].ToString()));                                      // as the grid reads it
            using (var db = Db())
            {
                var pending = db.vi_scaleDetail.Single(p => p.businessNo == business);                     // scaleDetail.aspx
                Assert.Equal(new object[] { "总金额*0.01", 1000.0, 400.0 }, new object[] { pending.bonusFormula, pending.shouldMoney, pending.alreadyMoney });
                // Setting PushMoneyFlag to 1 marks the commission paid, after which the view must
                // drop the sale.
                db.houseSale.Single(p => p.businessNo == business).PushMoneyFlag = 1;
                db.SubmitChanges();
                Assert.Equal(0, db.vi_scaleDetail.Count(p => p.businessNo == business));
            }
        }
    }
}
