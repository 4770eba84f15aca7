// Administration (power/*) and the ad-hoc query pages through the served site: what each page returns
// and what reached the database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.Steps;

namespace Tests.Pages.Admin
{
    public class AdminPagesTests
    {
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        /// <summary>
        /// Builds the single-entry upload map that PostBack takes as its last argument. The key is
        /// the form field the page's uploader posts under, and the value carries the file name and
        /// bytes as sent.
        /// </summary>
        static Dictionary<string, UploadFile> File(string field, string name, byte[] bytes)
        {
            return new Dictionary<string, UploadFile> { { field, new UploadFile { FileName = name, Bytes = bytes } } };
        }

        /// <summary>
        /// The department grid is first switched into new-row mode and then sent UPDATE with the
        /// edit-form fields. Because the calls are nested, UPDATE is posted from the page the NEW
        /// call returned. Each later chain starts from the previous result, so the grid's state
        /// carries over from one add to the next.
        /// </summary>
        [Fact]
        public void DepartmentIsAddedAndADuplicateCodeIsRefused()
        {
            var c = TestSite.SignIn();
            var list = Grid(c, Grid(c, Open(c, "power/deptSet1.aspx"), "grid1", "NEW"), "grid1", "UPDATE", Fields("grid1$EF$orgCode", "D141", "grid1$EF$orgName", "销售部"));
            list = Grid(c, Grid(c, list, "grid1", "NEW"), "grid1", "UPDATE", Fields("grid1$EF$orgCode", "D142", "grid1$EF$orgName", "财务部"));
            Assert.Contains("财务部", list.Html);
            // The code D141 is reused on purpose. The page must show the duplicate-code message,
            // and the orgName query proves the first row was neither overwritten nor joined by a
            // second one.
            var dup = Grid(c, Grid(c, list, "grid1", "NEW"), "grid1", "UPDATE", Fields("grid1$EF$orgCode", "D141", "grid1$EF$orgName", "重复"));
            Assert.Contains("数据保存失败，请检查机构代码是否重复！", dup.Html);
            Assert.Equal("销售部", Scalar("SELECT orgName FROM dept WHERE orgCode = 'D141'"));
        }

        [Fact]
        public void EmployeeIsAddedListedUnderItsProjectAndDeleted()
        {
            // Seeds the project that both employees are attached to through unitCode. Its name is
            // expected later in the employee list, which shows the list resolves the project for
            // each employee.
            Project("T150001", "员工测试项目");
            var c = TestSite.SignIn();
            var add = Open(c, "power/empManageAdd.aspx?opt=a");
            // In add mode (opt=a) the save callback answers "t", not the new id. The second
            // employee is posted without Mobile, so Mobile is not required.
            Assert.Equal("t", Call(c, add, "ASPxCallback1", "0", Fields("empName", "张三", "unitCode", "T150001", "sexName", "男", "Mobile", "13900000001", "regDate", "2024-01-02")));
            Assert.Equal("t", Call(c, add, "ASPxCallback1", "0", Fields("empName", "李四", "unitCode", "T150001", "sexName", "女", "regDate", "2024-01-02")));
            // The id has to be read back from the table by name, since the add callback does not
            // return it.
            var id = Scalar("SELECT rowID FROM empManage WHERE empName = @n", P("@n", "张三")).ToString();
            var edit = Open(c, "power/empManageAdd.aspx?opt=e&rowID=" + id);
            // In edit mode the same callback answers the row's id instead of "t". The comparison
            // ignores case, so only the id's value counts and not how either side writes its hex
            // letters.
            Assert.Equal(id, Call(c, edit, "ASPxCallback1", "0", Fields("Mobile", "13900000002")), StringComparer.OrdinalIgnoreCase);
            Assert.Equal("13900000002", Scalar("SELECT Mobile FROM empManage WHERE rowID = @r", P("@r", Guid.Parse(id))));

            // The list is filtered by a grid callback that carries the name box, and the result
            // must contain both the employee and the seeded project's name.
            var list = Grid(c, Open(c, "power/empManage1.aspx"), "grid1", "CALLBACK|", Fields("empName1", "李四"));
            Assert.Contains("员工测试项目", list.Html);
            Assert.Contains("李四", list.Html);
            // The list's callback takes the row id as its parameter and deletes that employee. The
            // null read confirms the row is gone.
            Call(c, list, "ASPxCallback1", id);
            Assert.Null(Scalar("SELECT empName FROM empManage WHERE rowID = @r", P("@r", Guid.Parse(id))));
        }

        [Fact]
        public void BannerImageIsReplacedAndTheFrameShowsIt()
        {
            var c = TestSite.SignIn();
            // With indx=2 the page is expected to refer to TITLE.jpg before anything is uploaded.
            var page = Open(c, "power/logmanageAdd.aspx?indx=2");
            Assert.Contains("TITLE.jpg", page.Html);
            var jpg = System.Text.Encoding.ASCII.GetBytes("new banner");
            // The file is posted in lower case as title.jpg. The following checks show it lands at
            // image/TITLE.jpg, replacing that file's content, and the main frame keeps pointing at
            // the same path.
            var done = c.PostBack(page, Fields("__DXUPLOAD", "uploader"), null, "", File("uploader", "title.jpg", jpg));
            Assert.Contains("\"isValid\":true", done.Html);
            Assert.Contains("image/TITLE.jpg", Open(c, "main.aspx").Html);
            // The bytes are plain ASCII, so the served file can be compared as text to prove the
            // content really changed.
            Assert.Equal("new banner", c.Get("image/TITLE.jpg").Html);
        }

        [Fact]
        public void NoticeIsPublishedWithAnAttachmentToTheOperatorsProjects()
        {
            // EmpID is not supplied here, so it comes from the database and is later read back by
            // Number in the insert-select below.
            TestSite.Execute("INSERT INTO T_Operator (ID, Number, Name, Password, yhlb) VALUES ('123', 'op17', '发布员', '000000', '00')");
            // Both projects are also linked to op17 through OperatorProject. The notice's project
            // page is later expected to offer exactly these projects.
            foreach (var no in new[] { "T170001", "T170002" })
            {
                TestSite.Execute("INSERT INTO projectDeatil (rowID, projectNo, projectName) VALUES (@r, @no, @name)", P("@r", Guid.NewGuid()), P("@no", no), P("@name", "公告测试项目" + no));
                TestSite.Execute("INSERT INTO OperatorProject (rowID, empID, projectNo, projectName) SELECT @r, EmpID, @no, @name FROM T_Operator WHERE Number = 'op17'",
                    P("@r", Guid.NewGuid()), P("@no", no), P("@name", "公告测试项目" + no));
            }
            var c = TestSite.SignIn("op17");
            var add = Open(c, "power/noticeAdd1.aspx?opt=a");
            // The add callback answers the new notice's rowID. The message passed to Assert.True
            // shows the actual answer when it is not a Guid.
            string id = Call(c, add, "ASPxCallback1", "0", Fields("Title", "开盘通知", "Contents", "本周六开盘", "StartDate", "2024-05-01", "EndDate", "2024-05-31"));
            Assert.True(Guid.TryParse(id, out _), "save answered " + id);
            // The upload is posted from the same add page, and its hidden field carries the
            // notice's rowID. This is how the stored file row is tied to the notice through
            // YWrowID, and it is checked by the original file name.
            var upload = c.PostBack(add, Fields("__DXUPLOAD", "uplImage", "ASPxHiddenField1", "{\"rowID\":\"" + id + "\"}"), null, "", File("uplImage", "price.txt", new byte[] { 65, 66 }));
            Assert.Contains("\"isValid\":true", upload.Html);
            Assert.Equal("price.txt", Scalar("SELECT logoOldName FROM uploadFileImage WHERE YWrowID = @y", P("@y", id)));

            var list = Grid(c, Open(c, "power/noticeSet.aspx"), "grid1", "CALLBACK|", Fields("ASPxTextBox_Title", "开盘通知"));
            Assert.Contains("开盘通知", list.Html);
            var projects = Open(c, "power/noticeProjectAdd.aspx?YRowID=" + id);
            Assert.Contains("公告测试项目T170001", projects.Html);
            Assert.Contains("公告测试项目T170002", projects.Html);
            // The rowID of the T170002 link becomes the grid selection. Callback parameter "2"
            // then removes only that link.
            var one = Scalar("SELECT rowID FROM noticeProject WHERE projectNo = 'T170002'");
            Call(c, projects, "ASPxCallback1", "2", Select("grid1", one));
            Assert.Null(Scalar("SELECT rowID FROM noticeProject WHERE projectNo = 'T170002'"));

            // Deleting from the notice list answers "t" and removes both the notice and its upload
            // row, so no attachment row is left behind keyed to the old id.
            Assert.Equal("t", Call(c, list, "ASPxCallback1", id));
            Assert.Null(Scalar("SELECT Title FROM notice WHERE rowID = @r", P("@r", Guid.Parse(id))));
            Assert.Null(Scalar("SELECT rowID FROM uploadFileImage WHERE YWrowID = @y", P("@y", id)));
        }

        [Fact]
        public void ArrearsReportListsOwedSalesAndExports()
        {
            Project("T180001", "欠款测试项目");
            // Seeds one amount owed under a business number that only this test uses, so the
            // filtered report has a known row to show.
            TestSite.Execute("INSERT INTO houseGatheringItems (rowID, businessNo, houseNo, houseName, itemNo, itemsName, shouldMoney, shouldDate) VALUES (@r, 'B180001', 'T1800010101101', '一号楼101', '0103', '首付', 50000, '2024-06-01')",
                P("@r", Guid.NewGuid()));
            var c = TestSite.SignIn();
            var page = Filter(c, Open(c, "power/oweMoney.aspx"), "grid1", "businessNo", "B180001");
            Assert.Contains("B180001", page.Html);
            // Menu item 4 exports the report. A 200 response without a form tag shows a file came
            // back rather than the page being redrawn.
            var xls = c.PostBack(page, null, "ASPxPopupMenu1", "4");
            Assert.Equal(200, xls.Status);
            Assert.DoesNotContain("<form", xls.Html);
        }

        [Fact]
        public void OperatorIsCreatedWithARoleThatDecidesItsMenu()
        {
            var c = TestSite.SignIn();
            // The role starts with an empty permission string, so at first op19 has no menu
            // entries.
            TestSite.Execute("INSERT INTO PURVIEW (qxdm, qxmc, purview) VALUES ('T9', '测试角色', @p)", P("@p", "")); 
            // An empty dm in the address opens the page in add mode.
            var add = Open(c, "power/operatorSetAdd.aspx?opt=a&dm=");
            // The save is a full postback that names Button_save. On success the page returns a
            // script calling closefwin(1).
            var saved = c.PostBack(add, Fields("ASPxTextBox_number", "op19", "ASPxTextBox_name", "测试员", "ASPxCB_role", "T9", "Button_save", "保存"));
            Assert.Contains("closefwin(1)", saved.Html);
            var dup = c.PostBack(Open(c, "power/operatorSetAdd.aspx?opt=a&dm="), Fields("ASPxTextBox_number", "op19", "ASPxTextBox_name", "又一个", "ASPxCB_role", "T9", "Button_save", "保存"));
            Assert.Contains("用户名重复", dup.Html);
            // No role is posted here, so the save is refused with the role message and no operator
            // row is written.
            var norole = c.PostBack(Open(c, "power/operatorSetAdd.aspx?opt=a&dm="), Fields("ASPxTextBox_number", "op19b", "ASPxTextBox_name", "无角色", "Button_save", "保存"));
            Assert.Contains("请选择角色", norole.Html);
            Assert.Null(Scalar("SELECT Number FROM T_Operator WHERE Number = 'op19b'"));
            var empId = Scalar("SELECT EmpID FROM T_Operator WHERE Number = 'op19'").ToString();
            // No password is ever posted, yet the stored password is 000000, so new operators
            // start with that value.
            Assert.Equal("000000", Scalar("SELECT Password FROM T_Operator WHERE Number = 'op19'"));

            var list = Filter(c, Open(c, "power/operatorSet.aspx"), "grid1", "Number", "op19");
            Assert.Contains("op19", list.Html);
            // The password is changed directly in the table so the reset below has a value to
            // undo. Callback parameter "4" on the selected operator puts it back to 000000.
            TestSite.Execute("UPDATE T_Operator SET Password = 'secret' WHERE Number = 'op19'");
            Call(c, list, "ASPxCallback1", "4", Select("grid1", empId));
            Assert.Equal("000000", Scalar("SELECT Password FROM T_Operator WHERE Number = 'op19'"));

            // a role without permissions shows no menu entry; with dictManager allowed, only that one
            var dm = Scalar("SELECT dm FROM PURVIEW_LIST WHERE frmName LIKE '%dictManager.aspx%'").ToString();
            // The role's permission string is set to "dm=0;" for the dictManager item only. The
            // menu check then expects that page and not operatorSet.
            TestSite.Execute("UPDATE PURVIEW SET purview = @p WHERE qxdm = 'T9'", P("@p", dm + "=0;"));
            var menu = TestSite.SignIn("op19").Get("Left.aspx").Html;
            Assert.Contains("dictManager.aspx", menu);
            Assert.DoesNotContain("operatorSet.aspx", menu);

            // Callback parameter "2" on the selected operator deletes it.
            Call(c, list, "ASPxCallback1", "2", Select("grid1", empId));
            Assert.Null(Scalar("SELECT Number FROM T_Operator WHERE Number = 'op19'"));
        }

        [Fact]
        public void OperatorIsGrantedProjectsAndOneIsTakenAway()
        {
            Project("T200001", "授权测试项目甲");
            Project("T200002", "授权测试项目乙");
            TestSite.Execute("INSERT INTO T_Operator (ID, Number, Name, Password, yhlb) VALUES ('123', 'op20', '授权员', '000000', '00')");
            var empId = Scalar("SELECT EmpID FROM T_Operator WHERE Number = 'op20'").ToString();
            var c = TestSite.SignIn();
            // The filter "T20000" is a prefix of both seeded project numbers, so both rows appear
            // in the chooser.
            var choose = Grid(c, Open(c, "power/searchProjectChoose.aspx?empID=" + empId), "grid1", "CALLBACK|", Fields("projectNoTextbox", "T20000"));
            Assert.Contains("授权测试项目乙", choose.Html);
            // Callback "0" with both project numbers selected grants both projects to the operator
            // given by empID in the address.
            Call(c, choose, "ASPxCallback1", "0", Select("grid1", "T200001", "T200002"));
            var mine = Open(c, "power/personProjectAdd.aspx?empid=" + empId);
            Assert.Contains("授权测试项目甲", mine.Html);
            Assert.Contains("授权测试项目乙", mine.Html);
            // empID is stored as an integer, so the text read back earlier is parsed before it is
            // used as a parameter.
            var row = Scalar("SELECT rowID FROM OperatorProject WHERE projectNo = 'T200001' AND empID = @e", P("@e", int.Parse(empId)));
            Call(c, mine, "ASPxCallback1", "2", Select("grid1", row));
            // After the row for T200001 is removed, exactly one grant must remain, and it must be
            // T200002.
            Assert.Equal(new[] { "T200002" }, TestSite.Query("SELECT projectNo FROM OperatorProject WHERE empID = @e", P("@e", int.Parse(empId)))
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        [Fact]
        public void RolePermissionsAreSavedFromTheTreeAndShapeTheMenu()
        {
            TestSite.Execute("INSERT INTO PURVIEW (qxdm, qxmc, purview) VALUES ('T8', '权限角色', '')");
            // yhlb is set to the role code T8, which ties op21 to the role whose permissions this
            // test saves.
            TestSite.Execute("INSERT INTO T_Operator (ID, Number, Name, Password, yhlb) VALUES ('123', 'op21', '权限员', '000000', 'T8')");
            // The two menu items are looked up by page name, because their dm codes and captions
            // are read from the database rather than fixed in the test.
            var items = TestSite.Query("SELECT dm, dmyy, frmName FROM PURVIEW_LIST WHERE frmName LIKE '%payMode.aspx%' OR frmName LIKE '%saleState.aspx%'");
            var c = TestSite.SignIn();
            var tree = Open(c, "power/purviewSetRoleConfig.aspx?dm=T8");
            // the check box of the pay-mode item, found by its caption
            string caption = items.Rows.Cast<System.Data.DataRow>().First(r => r["frmName"].ToString().Contains("payMode"))["dmyy"].ToString();
            // The check box's generated name is taken from the tree HTML as the input directly
            // followed by a link whose text is the caption.
            var box = Regex.Match(tree.Html, @"<input name=""([^""]+)"" type=""checkbox"" /><a[^>]*>" + caption + "</a>").Groups[1].Value;
            // Only that box is posted as checked, along with the save button, so the saved
            // permission string should name just the pay-mode item.
            c.PostBack(tree, Fields(box, "on", "ASPxBtb_save", "保存"));
            var payDm = items.Rows.Cast<System.Data.DataRow>().First(r => r["frmName"].ToString().Contains("payMode"))["dm"].ToString();
            Assert.Contains(payDm + "=0;", Scalar("SELECT purview FROM PURVIEW WHERE qxdm = 'T8'").ToString());
            var menu = TestSite.SignIn("op21").Get("Left.aspx").Html;
            Assert.Contains("payMode.aspx", menu);
            Assert.DoesNotContain("saleState.aspx", menu);
        }

        [Fact]
        public void LoanCalculatorShowsTheMonthlySchedule()
        {
            var c = TestSite.SignIn();
            var page = Open(c, "power/rateComputer.aspx");
            // With dklb 1 the expected figure is a level monthly payment. For 100000 at 6% over 1
            // year the monthly rate is 0.005 and n is 12, so 100000 × 0.005 × 1.005^12 / (1.005^12
            // − 1) comes to about 8606.64.
            var equal = Grid(c, page, "grid1", "CALLBACK|", Fields("dkze", "100000", "dknll", "6", "dknx", "1", "dklb", "1"));
            Assert.Contains("8606.64", equal.Html);
            // With dklb 2 the principal is repaid evenly. 120000 / 12 gives 10000 a month, plus
            // the first month's interest of 120000 × 0.005 = 600, which makes 10600.00.
            var principal = Grid(c, page, "grid1", "CALLBACK|", Fields("dkze", "120000", "dknll", "6", "dknx", "1", "dklb", "2"));
            Assert.Contains("10600.00", principal.Html);
        }

        [Fact]
        public void AdHocQueryIsBuiltRunAndSaved()
        {
            var c = TestSite.SignIn();
            var page = Open(c, "HouseWebApplication/chooseQuery.aspx?viewName=vi_houseDetail");
            Assert.Contains("houseName", page.Html);
            // The column check boxes are numbered controls inside the field grid, so their names
            // are collected from the HTML. The test needs at least two of them.
            var boxes = Regex.Matches(page.Html, @"name=""(fieldGridView\$ctl\d+\$selectCheckBox)""").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            var fields = Fields(boxes[0], "on", boxes[1], "on");
            // Menu item 2 builds the statement from the ticked columns. The built page's
            // sqlTextBox holds it, and it is kept to compare with what gets saved.
            var built = c.PostBack(page, fields, "ASPxMenu1", "2");
            var sql = built.Fields["sqlTextBox"].Trim();
            Assert.StartsWith("select ", sql);
            Assert.Contains("from vi_houseDetail", sql);
            // Menu items 3 and 4 run the statement and export its result. Both are posted from
            // pages that still carry the built statement.
            var run = c.PostBack(built, null, "ASPxMenu1", "3");
            Assert.Contains("执行成功", run.Html);
            var xls = c.PostBack(run, null, "ASPxMenu1", "4");
            Assert.Equal(200, xls.Status);
            Assert.DoesNotContain("<form", xls.Html);
            // a statement with a refused keyword is refused with the page's message, nothing run
            var before = Scalar("SELECT COUNT(*) FROM program");
            var refused = c.PostBack(run, Fields("sqlTextBox", "delete from program"), "ASPxMenu1", "3");
            Assert.Equal(200, refused.Status);
            Assert.Contains("不能包含敏感关键字", refused.Html);
            Assert.Equal(before, Scalar("SELECT COUNT(*) FROM program"));
            // another statement runs in a transaction that is rolled back: nothing is changed
            c.PostBack(run, Fields("sqlTextBox", "insert into program (userid, systemname, viewname, program, sql) values ('op', '', 'vi_houseDetail', '插入方案', 'select 1')"), "ASPxMenu1", "3");
            Assert.Equal(before, Scalar("SELECT COUNT(*) FROM program"));
            // Saving (menu item 5) with an empty name is refused with a message.
            var unnamed = c.PostBack(run, Fields("programNameTextBox", ""), "ASPxMenu1", "5");
            Assert.Contains("请输入方案名称！", unnamed.Html);
            // A named save stores the statement from the run page, which must equal the built text
            // once trimmed.
            c.PostBack(run, Fields("programNameTextBox", "房源方案"), "ASPxMenu1", "5");
            Assert.Equal(sql, Scalar("SELECT sql FROM program WHERE program = @p", P("@p", "房源方案")).ToString().Trim());
        }

        [Fact]
        public void SavedSchemeIsListedForItsViewAndDeleted()
        {
            // Two schemes are seeded for the same view and user, so deleting one can be checked
            // against the one that must survive.
            TestSite.Execute("INSERT INTO program (userID, systemName, viewName, program, sql) VALUES ('op24', '', 'vi_houseLoans', '贷款方案', 'select * from vi_houseLoans')");
            TestSite.Execute("INSERT INTO program (userID, systemName, viewName, program, sql) VALUES ('op24', '', 'vi_houseLoans', '贷款方案二', 'select businessNo from vi_houseLoans')");
            var id = Scalar("SELECT id FROM program WHERE program = @p", P("@p", "贷款方案"));
            var c = TestSite.SignIn();
            var page = Open(c, "housesale/reserHouse/chooseProgram.aspx?typeName=private&viewName=vi_houseLoans");
            Assert.Contains("贷款方案二", page.Html);
            // The delete callback takes the selected ids from gridData1. Only the first scheme is
            // selected, and only it disappears.
            Call(c, page, "ASPxCallback1", "0", Select("gridData1", id));
            Assert.Null(Scalar("SELECT id FROM program WHERE program = @p", P("@p", "贷款方案")));
            Assert.NotNull(Scalar("SELECT id FROM program WHERE program = @p", P("@p", "贷款方案二")));
        }
    }
}
