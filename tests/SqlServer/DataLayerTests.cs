/*
 * Each test tags its rows with a random Tag so that tests sharing one database see only their own
 * rows. Rows are written through one DataContext and usually read through a fresh one, so results
 * come from the database rather than the first context's identity cache. The tests cover LINQ
 * translation (counts, sums, NULL ordering, text comparison of Guids and numbers, cross joins) and
 * SubmitChanges inserts, updates and deletes. They also cover optimistic-concurrency conflicts,
 * rollback, stored procedures, and raw SQL through DbHelperSQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using AlriLinDB;
using Tests.Fixture;
using Xunit;

namespace Tests.SqlServer
{
    /// <summary>The project's DataContext and raw SQL through the SQL Server stand-in on PostgreSQL.</summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Each call opens a new context on the test database, and callers dispose it.
        /// </summary>
        static RenbeZoDataClassesDataContext Db() { return new RenbeZoDataClassesDataContext(TestDatabase.ConnectionString); }

        /// <summary>
        /// The tag is "t" followed by the first 8 hex digits of a Guid, e.g. "t3f2a9c1b", which is
        /// short enough for the key columns.
        /// </summary>
        static string Tag() { return "t" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static T_Operator Operator(string id, string number, string password, int deleteFlag)
        {
            // ID need not be unique. Several operators can share one ID, and Number tells them
            // apart.
            return new T_Operator { ID = id, Number = number, Name = "操作员", Password = password, yhlb = "01", Property = 0, deleteFlag = deleteFlag };
        }

        [Fact]
        public void Queries_FilterCountSumAndSortAsSqlServerDoes()
        {
            string tag = Tag();
            using (var db = Db())
            {
                // The three operators share the tag as ID. One has a NULL password and one has
                // deleteFlag 1, so Count sees 2 and Sum sees 1.
                db.T_Operator.InsertAllOnSubmit(new[] { Operator(tag, tag + "a", null, 0), Operator(tag, tag + "b", "b", 0), Operator(tag, tag + "c", "c", 1) });
                db.houseGatheringItems.InsertAllOnSubmit(new[] { 10.5, 2.0 }.Select(m => new houseGatheringItems
                    { rowID = Guid.NewGuid(), businessNo = tag, houseNo = tag, houseName = "一号", itemNo = "0101", shouldMoney = m }));
                db.SubmitChanges();
            }
            using (var db = Db())
            {
                var mine = db.T_Operator.Where(p => p.ID == tag);
                Assert.Equal(2, mine.Count(p => p.deleteFlag == 0));                        // COUNT(*) is int
                Assert.Equal((int?)1, mine.Sum(p => p.deleteFlag));                         // SUM of int is int
                Assert.Equal("b", db.T_Operator.First(p => p.Number == tag + "b").Password);
                Assert.Equal(new[] { null, "b", "c" }, mine.OrderBy(p => p.Password).Select(p => p.Password).ToList());   // NULL first
                Assert.Equal(new[] { "c", "b", null }, mine.OrderByDescending(p => p.Password).Select(p => p.Password).ToList());
                // The two items sum to 10.5 + 2.0 = 12.5.
                Assert.Equal(12.5, (double?)db.houseGatheringItems.Where(m => m.businessNo == tag).Sum(m => m.shouldMoney));
                // Sum over no rows gives NULL, not 0, which is why it is cast to double?.
                Assert.Null((double?)db.houseGatheringItems.Where(m => m.businessNo == tag + "x").Sum(m => m.shouldMoney));
                Assert.Equal(12.5m, db.vi_houseGathering.First(p => p.businessNo == tag).owed);      // Decimal(19,2)
            }
        }

        [Fact]
        public void Queries_CompareGuidAndNumbersByTheirText()
        {
            string tag = Tag();
            var item = new houseGatheringItems { rowID = Guid.NewGuid(), businessNo = tag, houseNo = tag, houseName = "二号", itemNo = "0102", shouldMoney = 1 };
            var op = Operator(tag, tag, "p", 0);
            using (var db = Db())
            {
                db.houseGatheringItems.InsertOnSubmit(item);
                db.T_Operator.InsertOnSubmit(op);
                db.SubmitChanges();
            }
            using (var db = Db())
            {
                // Comparing the Guid and identity as strings makes the query translate ToString
                // into a text conversion in SQL.
                string rid = item.rowID.ToString(), empId = op.EmpID.ToString();
                Assert.Equal(tag, db.houseGatheringItems.First(p => p.rowID.ToString() == rid).businessNo);
                Assert.Equal(tag, db.T_Operator.Where(p => p.EmpID.ToString() == empId).ToList().Single().Number);
            }
        }

        [Fact]
        public void LeftMenu_CrossJoinsOperatorAndRoleRights()
        {
            string tag = Tag(), other = Tag();
            using (var db = Db())
            {
                var user = Operator(tag, tag, "p", 0);
                // The role code is set to the tag so that it matches only the first PURVIEW row.
                user.yhlb = tag;
                db.T_Operator.InsertOnSubmit(user);
                db.PURVIEW.InsertAllOnSubmit(new[] { new PURVIEW { qxdm = tag, purview1 = "a=0;b=-1;" }, new PURVIEW { qxdm = other, purview1 = "a=-1;" } });
                db.SubmitChanges();
            }
            using (var db = Db())
            {
                var currentUser = db.T_Operator.First(p => p.Number == tag);
                // SelectMany over PURVIEW for every operator is a cross join. The filter keeps
                // only pairs whose role code matches and whose operator is the current user.
                var rights = db.T_Operator.SelectMany(p1 => db.PURVIEW, (p1, p2) => new { p1, p2 })
                    .Where(pair => pair.p1.yhlb.ToString() == pair.p2.qxdm.ToString() && pair.p1.Number == currentUser.Number)
                    .Select(pair => pair.p2.purview1).ToList();
                Assert.Equal(new[] { "a=0;b=-1;" }, rights);
            }
        }

        [Fact]
        public void SubmitChanges_InsertsUpdatesAndDeletes()
        {
            string tag = Tag();
            var op = Operator(tag, tag, "p", 0);
            var prog = new program { userID = tag, viewName = "vi_houseDetail", sql = "select 1" };
            using (var db = Db())
            {
                db.T_Operator.InsertOnSubmit(op);
                db.program.InsertOnSubmit(prog);
                db.houseType.InsertOnSubmit(new houseType { rowID = Guid.NewGuid(), projectNo = tag, holdsNo = "A1", holdsName = "一室一厅", toward = "南北", buildArea = 88.5 });
                db.SubmitChanges();
                Assert.True(op.EmpID > 0 && prog.id > 0);                                      // identities read back
                op.Name = "新名字";
                // This second SubmitChanges issues an UPDATE on the row the same context just
                // inserted.
                db.SubmitChanges();
            }
            using (var db = Db())
            {
                // This row is read in a new context and kept as the stale copy for the conflict
                // below.
                var stale = db.T_Operator.Single(p => p.EmpID == op.EmpID);
                Assert.Equal("新名字", stale.Name);
                var ht = db.houseType.Single(p => p.projectNo == tag);                        // varchar text arrives as GBK
                Assert.Equal(new object[] { "一室一厅", "南北", 88.5 }, new object[] { ht.holdsName, ht.toward, ht.buildArea });
                db.houseType.DeleteOnSubmit(ht);
                db.SubmitChanges();
                Assert.Equal(0, db.houseType.Count(p => p.projectNo == tag));
                // Another context changes Password, so the row no longer holds the values that
                // stale was read with.
                using (var other = Db()) { other.T_Operator.Single(p => p.EmpID == op.EmpID).Password = "q"; other.SubmitChanges(); }
                stale.Name = "晚了";
                Assert.Throws<ChangeConflictException>(() => db.SubmitChanges());             // the UPDATE found no row as read
            }
        }

        [Fact]
        public void SubmitChanges_RollsBackAllWhenAStatementFails()
        {
            string tag = Tag();
            using (var db = Db())
            {
                db.T_Operator.InsertOnSubmit(Operator(tag, tag + "1", "p", 0));
                db.T_Operator.InsertOnSubmit(Operator(null, tag + "2", "p", 0));               // ID is NOT NULL
                var e = Assert.Throws<SqlException>(() => db.SubmitChanges());
                // 515 is SQL Server's error number for a NULL inserted into a NOT NULL column.
                Assert.Equal(515, e.Number);
            }
            using (var db = Db())
                Assert.Equal(0, db.T_Operator.Count(p => p.ID == tag));
        }

        [Fact]
        public void Procedures_GiveOutputParameterReturnValueAndRows()
        {
            string tag = Tag(), to = Tag();
            using (var db = Db())
            {
                db.VIPDetial.InsertOnSubmit(new VIPDetial { rowID = Guid.NewGuid(), VIPNo = tag, customerNo = tag, customerName = "客户", salePerson = tag });
                db.SubmitChanges();
                // The input value is replaced by the procedure's OUTPUT value.
                string pID = "2012001";
                Assert.Equal(0, db.pro_GetprojectDeatilID(ref pID));
                Assert.Matches("^" + DateTime.Now.Year + @"\d{3}$", pID);                   // OUTPUT parameter
                Assert.Equal(1, db.pro_businessChange(tag, to));                                // return value
                // A fresh context reads the updated salePerson from the database rather than from
                // db's cache.
                using (var fresh = Db()) Assert.Equal(to, fresh.VIPDetial.Single(p => p.VIPNo == tag).salePerson);
                Assert.Equal(tag + "0001", db.pro_createCustomerNo(tag).Single().customerNo);  // ISingleResult
            }
        }

        [Fact]
        public void RawSql_RunsThroughDbHelperSqlWithAndWithoutParameters()
        {
            string tag = Tag();
            var op = Operator(tag, tag, "p", 0);
            using (var db = Db())
            {
                db.T_Operator.InsertOnSubmit(op);
                db.SubmitChanges();
                db.projectDeatil.InsertAllOnSubmit(new[] { "1", "2" }.Select(n => new projectDeatil { rowID = Guid.NewGuid(), projectNo = tag + n, projectName = "项目" + n }));
                db.OperatorProject.InsertOnSubmit(new OperatorProject { rowID = Guid.NewGuid(), empID = (int)op.EmpID, projectNo = tag + "2", projectName = "项目2" });
                db.houseDetail.InsertOnSubmit(new houseDetail { rowID = Guid.NewGuid(), projectNo = tag + "2", houseNo = tag, houseName = "一号房" });
                db.SubmitChanges();
            }
            // DbHelperSQL takes its static connection string, which must be set before any call.
            DBUtility.DbHelperSQL.connectionString = TestDatabase.ConnectionString;
            string empId = op.EmpID.ToString();

            // fn_projectNo yields the operator's assigned projects, which here is only tag+"2".
            // The union adds the '%' row, and ordering puts '%' before any 't' tag.
            var all = DBUtility.DbHelperSQL.Query("select projectNo,projectName from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo("
                                                  + empId + ")) union all select '%','全部' order by projectNo").Tables[0];
            Assert.Equal(new[] { "%|全部", tag + "2|项目2" }, all.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));

            // This is the same filter with the id passed as a parameter instead of being spliced
            // into the SQL text.
            var mine = DBUtility.DbHelperSQL.Query("select * from projectDeatil where projectNo in (select projectNo from dbo.fn_projectNo(@userEmpID)) order by projectNo",
                                                   new SqlParameter("@userEmpID", empId)).Tables[0];
            Assert.Equal(tag + "2", Assert.Single(mine.Rows.Cast<DataRow>())["projectNo"]);

            var operators = DBUtility.DbHelperSQL.Query("exec pro_operatorList @empID", new SqlParameter("@empID", empId)).Tables[0];
            Assert.Contains(operators.Rows.Cast<DataRow>(), r => r["empid"].ToString() == empId);

            string businessNo = DBUtility.DbHelperSQL.Query("exec pro_createBusinessNo 'houseSale'").Tables[0].Rows[0]["businessNo"].ToString();
            // A business number is today's date as yyyyMMdd followed by four digits.
            Assert.Matches("^" + DateTime.Now.ToString("yyyyMMdd") + @"\d{4}$", businessNo);

            // The procedure deletes the house row found by houseNo.
            DBUtility.DbHelperSQL.ExecuteSql("exec pro_deleteProject @houseNo,'删除房屋'", new SqlParameter("@houseNo", tag));
            using (var db = Db())
                Assert.Equal(0, db.houseDetail.Count(p => p.houseNo == tag));
        }

        [Fact]
        public void RawSql_ReadsTheColumnListsOfTheQueryPage()
        {
            using (var conn = new SqlConnection(TestDatabase.ConnectionString))
            {
                var fields = new DataTable();
                // syscolumns ordered by colID lists the view's columns in its own column order.
                // Each convert(bit, …) column arrives as bool.
                new SqlDataAdapter("select  convert(bit,'False') as 选择,name as 字段名,convert(bit,'False') as 分组,convert(bit,'False') as 排序,"
                                   + "convert(varchar(4),null) as 聚合类别 from syscolumns where id=object_id('vi_houseDetail') order by colID", conn).Fill(fields);
                var view = new DataTable();
                new SqlDataAdapter("select top 1 * from vi_houseDetail", conn).Fill(view);
                Assert.Equal(view.Columns.Cast<DataColumn>().Select(c => c.ColumnName), fields.Rows.Cast<DataRow>().Select(r => (string)r["字段名"]));
                Assert.Equal(typeof(bool), fields.Columns["选择"].DataType);

                var values = new DataTable();
                // The single column is aliased to "value", which is the column name the callers
                // read.
                new SqlDataAdapter("select distinct top 100  houseStateName as value from vi_houseDetail order by houseStateName", conn).Fill(values);
                Assert.Equal("value", values.Columns[0].ColumnName);
            }
        }
    }
}
