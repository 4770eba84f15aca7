// System settings (housesale/sysconfig) through the served site: what each page returns and what
// reached the database.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.Steps;

namespace Tests.Pages.Config
{
    /// <summary>
    /// Each test signs in through TestSite, drives one settings page over HTTP with the Steps
    /// helpers, then reads the database with Scalar to check what the page stored. Rows are created
    /// with fixed codes and project numbers (T41, B51, T060001 and so on), and every later lookup
    /// keys on those values. Scalar returns null when a query finds no row, so Assert.Null on a
    /// lookup checks that a delete happened.
    /// </summary>
    public class SettingsPagesTests
    {
        /// <summary>
        /// Relative to the site root; each page name is appended to it.
        /// </summary>
        const string Dir = "housesale/sysconfig/";

        [Fact]
        public void DictionaryEntryIsAddedToItsTypeEditedAndDeleted()
        {
            var c = TestSite.SignIn();
            // The add page is opened with an existing row of the type so the new entry takes that
            // row's typeName, which the next assertion checks. ToString turns the rowID object
            // from Scalar into text for the query string.
            var sibling = Scalar("SELECT TOP 1 rowID FROM codeDictionary WHERE typeName = @t", P("@t", "楼栋类别")).ToString();
            var add = Open(c, Dir + "dictAdd.aspx?opt=a&rowID=" + sibling);
            Assert.Equal("楼栋类别", add.Fields["ASPxTextBox_typeName"]);
            // The save button's field is posted so the server runs its click handler. A successful
            // save is expected to answer with the closefwin(1) script call.
            var saved = c.PostBack(add, Fields("ASPxTextBox_code", "T41", "ASPxTextBox_codename", "测试楼", "Button_save", "保存"));
            Assert.Contains("closefwin(1)", saved.Html);
            // The save answer carries no ID, so the new row is found by its type and code.
            var id = Scalar("SELECT rowID FROM codeDictionary WHERE typeName = @t AND code = 'T41'", P("@t", "楼栋类别")).ToString();

            var edit = Open(c, Dir + "dictAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("测试楼", edit.Fields["ASPxTextBox_codename"]);
            // Only the changed field is given; the page's other fields are left to what PostBack
            // sends for the page.
            c.PostBack(edit, Fields("ASPxTextBox_codename", "测试楼二", "Button_save", "保存"));
            Assert.Equal("测试楼二", Scalar("SELECT codename FROM codeDictionary WHERE code = 'T41'"));

            var list = Open(c, Dir + "dictManager.aspx");
            Assert.Contains("楼栋类别", list.Html);
            // Select builds the grid state field ASPxGridView2$S as {"sel":["<id>"],"focus":-1}.
            // Callback parameter "2" with that selection is expected to delete the row.
            Call(c, list, "ASPxCallback1", "2", Select("ASPxGridView2", id));
            Assert.Null(Scalar("SELECT code FROM codeDictionary WHERE code = 'T41'"));
        }

        [Fact]
        public void BonusFormulaIsInsertedAndUpdatedInTheGridEditForm()
        {
            var c = TestSite.SignIn();
            // NEW opens the grid's edit form. The returned page is the form, which is posted again
            // with UPDATE and fields named grid$EF$<column>.
            var form = Grid(c, Open(c, Dir + "bonusFormula.aspx"), "grid", "NEW");
            var list = Grid(c, form, "grid", "UPDATE", Fields("grid$EF$Code", "B51", "grid$EF$codeName", "普通提成", "grid$EF$ruleCondition", "总金额>0",
                "grid$EF$bonusFormula", "总金额*0.01", "grid$EF$Note", ""));
            // Filter shows the filter row through popup menu item "2", then types B51 into the
            // code column, so the assertion is about this row alone.
            Assert.Contains("总金额*0.01", Filter(c, list, "grid", "code", "B51").Html);
            // The rowID is the key in the EDIT|key command below.
            var id = Scalar("SELECT rowID FROM bonusFormula WHERE code = 'B51'");
            Assert.Equal("普通提成", Scalar("SELECT codeName FROM bonusFormula WHERE code = 'B51'"));

            form = Grid(c, list, "grid", "EDIT|" + id);
            Assert.Equal("总金额*0.01", form.Fields["grid$EF$bonusFormula"]);
            // Only the formula is posted; UPDATE saves the open edit form.
            Grid(c, form, "grid", "UPDATE", Fields("grid$EF$bonusFormula", "总金额*0.02"));
            Assert.Equal("总金额*0.02", Scalar("SELECT bonusFormula FROM bonusFormula WHERE code = 'B51'"));
        }

        [Fact]
        public void DiscountSchemeIsSavedForItsProjectAndDeleted()
        {
            // Project inserts the project and links it to the operator with the lowest EmpID, so
            // the signed-in operator's lists show it.
            Project("T060001", "优惠测试项目");
            var c = TestSite.SignIn();
            // opt=a with an empty rowID opens the page for a new record.
            var add = Open(c, Dir + "cheapModeAdd.aspx?opt=a&rowID=");
            Assert.Contains("优惠测试项目", add.Html);
            // Callback parameter "0" saves, and "t" is the e.Result expected on success. Both
            // schemes are saved from the same page without reloading it.
            Assert.Equal("t", Call(c, add, "ASPxCallback3", "0", Fields("projectNoComo", "T060001", "cheapCode", "C61", "cheapName", "九五折",
                "cheapFormula", "总金额*0.95")));
            Assert.Equal("t", Call(c, add, "ASPxCallback3", "0", Fields("projectNoComo", "T060001", "cheapCode", "C62", "cheapName", "九折",
                "cheapFormula", "总金额*0.9")));
            var id = Scalar("SELECT rowID FROM cheapMode WHERE cheapCode = 'C61' AND projectNo = 'T060001'");

            var edit = Open(c, Dir + "cheapModeAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("九五折", edit.Fields["cheapName"]);
            var list = Filter(c, Open(c, Dir + "cheapMode.aspx"), "grid1", "projectName", "优惠测试项目");
            Assert.Contains("九五折", list.Html);
            Assert.Contains("九折", list.Html);
            Call(c, list, "ASPxCallback1", "2", Select("grid1", id));
            // Deleting C61 leaves only C62, so the project's count is 1.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM cheapMode WHERE projectNo = 'T060001'")));
        }

        [Fact]
        public void MailParametersAreSavedAndAShortServerNameIsRefused()
        {
            var c = TestSite.SignIn();
            var form = Grid(c, Open(c, Dir + "emailArg.aspx"), "grid", "NEW");
            // A one-character server name is expected to be refused, so no row is stored for this
            // sender.
            var bad = Grid(c, form, "grid", "UPDATE", Fields("grid$EF$serverName", "s", "grid$EF$putEmail", "x@example.com"));
            Assert.Null(Scalar("SELECT serverName FROM emailArg WHERE putEmail = 'x@example.com'"));
            // The second UPDATE is posted on the page answered to the refused one, where the edit
            // form is still open.
            Grid(c, bad, "grid", "UPDATE", Fields("grid$EF$serverName", "smtp.example.com", "grid$EF$useName", "sales",
                "grid$EF$Password", "pw", "grid$EF$putEmail", "x@example.com", "grid$EF$auditEmail", "boss@example.com"));
            Assert.Equal("smtp.example.com", Scalar("SELECT serverName FROM emailArg WHERE putEmail = 'x@example.com'"));
        }

        [Fact]
        public void HouseTypeIsSavedWithItsFloorPlanAndTheListShowsIt()
        {
            Project("T080001", "户型测试项目");
            var c = TestSite.SignIn();
            var add = Open(c, Dir + "houseTypeAdd.aspx?opt=a&rowID=");
            // Callback "0" saves the house type and is expected to answer with the new rowID.
            string id = Call(c, add, "ASPxCallback1", "0", Fields("projectNoComo", "T080001", "holdsNo", "A1", "holdsName", "两室一厅",
                "buildArea", "89.5", "saleArea", "88", "toward", "", "updateType", ""));
            // The message carries the answer, so a failed save shows what came back instead of a
            // Guid.
            Assert.True(Guid.TryParse(id, out _), "save answered " + id);
            Assert.Equal(89.5, Convert.ToDouble(Scalar("SELECT buildArea FROM houseType WHERE holdsNo = 'A1' AND projectNo = 'T080001'")));

            // The bytes of a small image, used as the upload's file content.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
            // __DXUPLOAD names the upload control. The hidden field's JSON carries the house
            // type's rowID, which links the image to the saved row. The file is keyed by the
            // control ID uplImage.
            var upload = c.PostBack(add, Fields("__DXUPLOAD", "uplImage", "ASPxHiddenField1", "{\"rowID\":\"" + id + "\"}"), null, "",
                new System.Collections.Generic.Dictionary<string, UploadFile> { { "uplImage", new UploadFile { FileName = "plan.png", ContentType = "image/png", Bytes = png } } });
            Assert.Contains("/UploadControl/UploadImages/", upload.Html);
            // Images are recorded in uploadFileImage against the business row through YWrowID, and
            // logoNewName is the stored file name.
            var name = Scalar("SELECT logoNewName FROM uploadFileImage WHERE YWrowID = @y", P("@y", id)).ToString();
            Assert.EndsWith(".png", name);

            var list = Filter(c, Open(c, Dir + "houseType.aspx"), "grid1", "projectName", "户型测试项目");
            Assert.Contains("两室一厅", list.Html);
            Assert.Contains("/UploadControl/UploadImages/" + name, list.Html);
            // Fetching the stored file directly checks that it was written where the site serves
            // it.
            Assert.Equal(200, c.Get("UploadControl/UploadImages/" + name).Status);
        }

        [Fact]
        public void RoomBrowserSetsTheSaleStateAndChecksLoans()
        {
            Project("T090001", "房源测试项目");
            // The inserts build one building with one unit and two rooms, 101 and 102, each in
            // state '01'.
            TestSite.Execute("INSERT INTO buildingBase (rowID, projectNo, buildingsNo, buildingsName, buildingType) VALUES (@r, 'T090001', '01', '一号楼', '01')", P("@r", Guid.NewGuid()));
            TestSite.Execute("INSERT INTO buildingUnit (rowID, projectNo, buildingsNo, unitNo, unitName) VALUES (@r, 'T090001', '01', '01', '一单元')", P("@r", Guid.NewGuid()));
            foreach (var room in new[] { "101", "102" })
            {
                // houseNo joins project, building, unit and room: "T090001" + "01" + "01" + "102"
                // gives "T0900010101102", the key selected below.
                TestSite.Execute("INSERT INTO buildingUnitDetail (rowID, projectNo, buildingsNo, unitNo, houseNo, houseState, roomCode) VALUES (@r, 'T090001', '01', '01', @h, '01', @room)",
                    P("@r", Guid.NewGuid()), P("@h", "T0900010101" + room), P("@room", room));
                TestSite.Execute("INSERT INTO houseDetail (rowID, houseNo, houseName, buildArea, salePrice) VALUES (@r, @h, @name, 90, 5000)",
                    P("@r", Guid.NewGuid()), P("@h", "T0900010101" + room), P("@name", "一号楼" + room));
            }
            var c = TestSite.SignIn();
            var page = Open(c, Dir + "houseDetail.aspx?menuType=yldj");
            Assert.Contains("预售许可证", page.Html);
            // CALLBACK| posted with cmprojectName loads that project's rooms into the grid.
            page = Grid(c, page, "grid1", "CALLBACK|", Fields("cmprojectName", "T090001"));
            Assert.Contains("一号楼101", page.Html);
            Assert.Contains("一号楼102", page.Html);
            // Only room 102 is selected. The state is expected to become '02' for it, while 101
            // keeps '01'.
            Call(c, page, "ASPxCallback1", "2", Select("grid1", "T0900010101102"));
            Assert.Equal("02", Scalar("SELECT houseState FROM buildingUnitDetail WHERE houseNo = 'T0900010101102'"));
            Assert.Equal("01", Scalar("SELECT houseState FROM buildingUnitDetail WHERE houseNo = 'T0900010101101'"));
            // A callback for an unknown business number is expected to answer "2".
            Assert.Equal("2", Call(c, page, "ASPxCallback2", "NOSUCHBUSINESS"));
        }

        [Fact]
        public void OtherTaxIsSavedForAPaymentModeOfItsProject()
        {
            Project("T100001", "税费测试项目");
            TestSite.Execute("INSERT INTO payMode (rowID, projectNo, modeCode, modeName) VALUES (@r, 'T100001', '01', '一次性付款'), (@r2, 'T100001', '02', '按揭')",
                P("@r", Guid.NewGuid()), P("@r2", Guid.NewGuid()));
            var c = TestSite.SignIn();
            var add = Open(c, Dir + "otherTaxDetailAdd.aspx?opt=a&rowID=");
            // Callback parameter "1" is expected to list the project's payment modes as
            // name[|]code, joined by {|}.
            Assert.Equal("一次性付款[|]01{|}按揭[|]02", Call(c, add, "ASPxCallback3", "1", Fields("projectNoComo", "T100001")));
            // modeName1 carries the chosen code, and modeName1$T carries the combo box text. The
            // next assertion shows that the text is what is stored as modeName.
            Assert.Equal("t", Call(c, add, "ASPxCallback3", "0", Fields("projectNoComo", "T100001", "modeName1", "02", "modeName1$T", "按揭",
                "feeCode", "F1", "feeName", "契税", "feeFormula", "总金额*0.03", "feeUnit", "元")));
            Assert.Equal("按揭", Scalar("SELECT modeName FROM otherTaxDetail WHERE feeCode = 'F1' AND projectNo = 'T100001'"));
            var list = Filter(c, Open(c, Dir + "otherTaxDetail.aspx"), "grid1", "projectName", "税费测试项目");
            Assert.Contains("契税", list.Html);
        }

        [Fact]
        public void PaymentModeIsAddedEditedAndDeleted()
        {
            Project("T110001", "付款测试项目");
            var c = TestSite.SignIn();
            var add = Open(c, Dir + "payModeAdd.aspx?opt=a&rowID=");
            Assert.Equal("t", Call(c, add, "ASPxCallback3", "0", Fields("projectNoComo", "T110001", "modeCode", "01", "modeName", "分期付款",
                "depositMoney", "20000", "onePayMoney", "总金额*0.3")));
            // The project has exactly one payment mode, so no further condition is needed.
            var id = Scalar("SELECT rowID FROM payMode WHERE projectNo = 'T110001'").ToString();
            var edit = Open(c, Dir + "payModeAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("20000", edit.Fields["depositMoney"]);
            // The edit page's callback is posted with only the changed deposit.
            Assert.Equal("t", Call(c, edit, "ASPxCallback3", "0", Fields("depositMoney", "30000")));
            // Comparing with a string expects the column to come back as that text, not as a
            // number.
            Assert.Equal("30000", Scalar("SELECT depositMoney FROM payMode WHERE projectNo = 'T110001'"));
            var list = Filter(c, Open(c, Dir + "payMode.aspx"), "grid1", "projectName", "付款测试项目");
            Assert.Contains("分期付款", list.Html);
            Call(c, list, "ASPxCallback1", "2", Select("grid1", id));
            Assert.Null(Scalar("SELECT rowID FROM payMode WHERE projectNo = 'T110001'"));
        }

        [Fact]
        public void ReminderRuleIsAddedInTheGridAndEditedInItsPage()
        {
            var c = TestSite.SignIn();
            var form = Grid(c, Open(c, Dir + "remidRule.aspx"), "grid1", "NEW");
            // The rule is created through the grid's NEW then UPDATE commands, while its edit page
            // is a separate page.
            var list = Grid(c, form, "grid1", "UPDATE", Fields("grid1$EF$ruleCode", "R121", "grid1$EF$ruleName", "交款提醒", "grid1$EF$ruleFormula", "7", "grid1$EF$Note", ""));
            Assert.Contains("交款提醒", list.Html);
            var id = Scalar("SELECT rowID FROM remidRule WHERE ruleCode = 'R121'").ToString();
            var edit = Open(c, Dir + "remidRuleAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("7", edit.Fields["ruleFormula"]);
            // The edit callback is expected to answer with the row's own ID. Case is ignored, so
            // Guid text in upper or lower case matches.
            Assert.Equal(id, Call(c, edit, "ASPxCallback1", "0", Fields("ruleFormula", "3")), StringComparer.OrdinalIgnoreCase);
            Assert.Equal("3", Scalar("SELECT ruleFormula FROM remidRule WHERE ruleCode = 'R121'"));
        }

        [Fact]
        public void SaleStateColourIsChangedAndShown()
        {
            var c = TestSite.SignIn();
            // The seeded state with code 04 is changed, and the test restores its colour at the
            // end.
            var id = Scalar("SELECT rowID FROM houseState WHERE code = '04'").ToString();
            var edit = Open(c, Dir + "saleStateAdd.aspx?opt=e&rowID=" + id);
            // The current colour is kept so it can be posted back afterwards.
            string before = edit.Fields["txColor1"];
            var saved = c.PostBack(edit, Fields("txColor1", "#12AB34", "Button_save", "保存"));
            Assert.Contains("closefwin(1)", saved.Html);
            Assert.Equal("#12AB34", Scalar("SELECT Color FROM houseState WHERE code = '04'"));
            // The list is expected to render the new colour as an inline background style; case is
            // ignored.
            Assert.Contains("background-color:#12AB34", Open(c, Dir + "saleState.aspx").Html, StringComparison.OrdinalIgnoreCase);
            // A fresh edit page is opened and posted with the old colour, so the seeded row is
            // left as it was found.
            c.PostBack(Open(c, Dir + "saleStateAdd.aspx?opt=e&rowID=" + id), Fields("txColor1", before, "Button_save", "保存"));
            Assert.Equal(before, Scalar("SELECT Color FROM houseState WHERE code = '04'").ToString(), StringComparer.OrdinalIgnoreCase);
        }
    }
}
