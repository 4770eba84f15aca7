/*
 * Drives the customer pages through a signed-in SiteClient and checks the database through
 * PageKit's Rows, One and Exec, whose arguments bind to @p0, @p1 and so on in order. Those pages
 * are the list, add and edit, the read-only view, the picker, follow-up visits, VIP memberships
 * and returned sales. Each test makes its own project with Project and its own customers with
 * Customer, then narrows each list to that project, so rows from other tests are not counted.
 * Controls are named by ID, and PageKit.Form turns them into the posted field names. PageKit.Call
 * throws when a callback answers with an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.PageKit;

namespace Tests.Pages
{
    /// <summary>Customers, their follow-up visits, VIP memberships and returned sales.</summary>
    public class CustomerPagesTests
    {
        const string Dir = "housesale/customer/";

        /// <summary>A project the signed-in (first) operator may see, with houses H1..Hn. Returns its projectNo, which sorts
        /// after those of the other tests (their lists stay on the first page).</summary>
        internal static string Project(string name, int houses = 0)
        {
            // "z" and the first six hex characters of a new Guid, such as "z3f9a1c", give 16^6
            // possible project numbers.
            string p = "z" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Exec("INSERT INTO projectDeatil (rowID, projectNo, projectName) VALUES (NEWID(), @p0, @p1)", p, name);
            Exec("INSERT INTO OperatorProject (rowID, empID, projectNo, projectName) SELECT NEWID(), MIN(EmpID), @p0, @p1 FROM T_Operator", p, name);
            // House i gets houseNo p+"H"+i, the name name+i+"室" and roomCode "10"+i. For example,
            // i = 2 gives "…H2", "…2室" and "102".
            for (int i = 1; i <= houses; i++)
                Exec("INSERT INTO houseDetail (rowID, projectNo, buildingsNo, unitNo, houseNo, houseName, roomCode) VALUES (NEWID(), @p0, '001', '01', @p1, @p2, @p3)",
                     p, p + "H" + i, name + i + "室", "10" + i);
            return p;
        }

        internal static string Customer(string project, string no, string name, string cardID, string mobile, string email = null)
        {
            // The ID is returned as text and parsed back to a Guid for the insert, so the column
            // gets a Guid value.
            string id = Guid.NewGuid().ToString();
            // A null email is bound as DBNull.Value by Exec. holdDemand is always the same two
            // comma-separated layouts.
            Exec("INSERT INTO costumerDetail (rowID, projectNo, customerNo, customerName, cardID, mobileTel, Email, holdDemand) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, '二室一厅,三室二厅')",
                 Guid.Parse(id), project, no, name, cardID, mobile, email);
            return id;
        }

        /// <summary>The grid's posted state with the row of `key` selected.</summary>
        internal static string[] Sel(string grid, string key)
        {
            // Returned as a name/value pair so it can go straight into PageKit.Call's params list.
            // PageKit.Name keeps grid$S as it is when no posted field ends with it.
            return new[] { grid + "$S", "{\"sel\":[\"" + key + "\"],\"focus\":-1}" };
        }

        /// <summary>
        /// Control ID and value pairs for the survey part of the add form; a test joins them with
        /// its own pairs before posting.
        /// </summary>
        static readonly string[] Survey = { "sexName", "男", "cm_salePerson", "张三", "ASPxCmB_degreeName", "本科", "ASPxCmB_famliyIn", "10万", "ASPxCmB_jobName", "教师",
            "ASPxCmB_customerType", "意向", "ASPxCmB_customerSource", "来电", "cb_holdDemand", "二室一厅", "cb_resisAnal", "价格偏高", "cb_siteSatisfied", "满意",
            "cb_holdSatisfied", "满意", "cb_priceSatisfied", "一般", "cb_enviSatosfied", "满意", "cb_demandLevel", "强", "cb_acceptPrice", "8000", "cb_saleReason", "自住" };

        [Fact]
        public void customers_are_found_by_project_and_name_deleted_and_exported()
        {
            var client = TestSite.SignIn();
            string p = Project("客户项目"), other = Project("别的项目");
            // Two customers share project p and a third is in another project, so the project
            // filter can be told apart from the mobile filter.
            Customer(p, p + "01", "赵一", "110101199001010011", "13800000001");
            string id2 = Customer(p, p + "02", "钱二", "110101199001010022", "13800000002");
            Customer(other, other + "01", "孙三", "110101199001010033", "13800000003");

            var list = client.Get(Dir + "customerManage.aspx");
            // "1380000000" is a prefix of all three mobile numbers. Only the project keeps the
            // other project's customer out.
            var found = client.PostBack(list, Form(list, "projectNoComo", p, "tx_mobileTel", "1380000000"));
            Assert.Contains("赵一", found.Html);
            Assert.Contains("钱二", found.Html);
            Assert.DoesNotContain("孙三", found.Html);
            // "%" as the project value is expected to search all projects, narrowed by the name
            // alone.
            found = client.PostBack(list, Form(list, "projectNoComo", "%", "tx_customerName", "赵"));
            Assert.Contains("赵一", found.Html);
            Assert.DoesNotContain("钱二", found.Html);

            // Callback parameter "2" with grid1's selection set to id2 is expected to delete that
            // customer only.
            Call(client, list, "ASPxCallback1", "2", Sel("grid1", id2));
            Assert.Equal("0", One("SELECT COUNT(*) FROM costumerDetail WHERE rowID = @p0", Guid.Parse(id2)));
            Assert.Equal("1", One("SELECT COUNT(*) FROM costumerDetail WHERE projectNo = @p0", p));

            // Popup menu item 4 is expected to answer with an export that is not an HTML page.
            var xls = client.PostBack(list, null, "ASPxPopupMenu1", "4");
            Assert.Equal(200, xls.Status);
            Assert.DoesNotContain("<html", xls.Html);
            // The menuType=cx view is expected to render without the add button.
            Assert.DoesNotContain(">新增<", client.Get(Dir + "customerManage.aspx?menuType=cx").Html);
        }

        [Fact]
        public void customers_get_generated_numbers_are_edited_and_viewed()
        {
            var client = TestSite.SignIn();
            string p = Project("新客户项目");
            string add = Dir + "customerAdd.aspx?opt=a&rowID=";
            var page = client.Get(add);
            // "C" is the posted value of a ticked check box; the next check reads it as
            // marriageFlag 1.
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", Survey.Concat(new[] { "projectNoComo", p, "ASPxTxtB_customerName", "周五",
                "ASPxTxtB_cardID", "110101199001010055", "ASPxTextBox_Age", "35", "ASPxChkB_marriageFlag", "C", "dt_callDate", "2026-12-01" }).ToArray()));
            // the age and the survey's lists left empty are saved as none
            Assert.Equal("t", Call(client, client.Get(add), "ASPxCallback2", "0", "projectNoComo", p, "ASPxTxtB_customerName", "吴六", "ASPxTextBox_Age", ""));
            // The expected value is the first 18 characters, which is the card number as sent.
            Assert.Equal("110101199001010055X".Substring(0, 18), Call(client, page, "ASPxCallback3", "110101199001010055"));

            // Ordering by customerNo must give the save order for the name assertion, so the
            // generated numbers increase from one save to the next.
            var rows = Rows("SELECT rowID, customerNo, customerName, Age, marriageFlag, callDate FROM costumerDetail WHERE projectNo = @p0 ORDER BY customerNo", p).Select();
            Assert.Equal(new[] { "周五", "吴六" }, rows.Select(r => r["customerName"].ToString()));
            Assert.NotEqual(rows[0]["customerNo"].ToString(), rows[1]["customerNo"].ToString());
            Assert.Equal(35, Convert.ToInt32(rows[0]["Age"]));
            Assert.Equal(1, Convert.ToInt32(rows[0]["marriageFlag"]));
            // The empty age posted for the second customer is stored as DBNull.
            Assert.Equal(DBNull.Value, rows[1]["Age"]);
            Assert.Equal("2026-12-01", rows[0]["callDate"]);
            string id = rows[0]["rowID"].ToString();

            var edit = client.Get(Dir + "customerAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("周五", Field(edit, "ASPxTxtB_customerName"));
            // Only the mobile number is posted. The next checks show that the survey answers,
            // project and customer number stay as first saved.
            Assert.Equal("t", Call(client, edit, "ASPxCallback2", "0", "ASPxTxtB_mobileTel", "13900000005"));
            var saved = Rows("SELECT projectNo, mobileTel, customerNo, sexName, degreeName, salePerson, holdDemand, saleReason FROM costumerDetail WHERE rowID = @p0", Guid.Parse(id)).Rows[0];
            // Joining the five columns with spaces checks them all in one assertion.
            Assert.Equal("男 本科 张三 二室一厅 自住", string.Join(" ", new[] { "sexName", "degreeName", "salePerson", "holdDemand", "saleReason" }.Select(c => saved[c])));
            Assert.Equal("13900000005", saved["mobileTel"]);
            Assert.Equal(p, saved["projectNo"]);
            Assert.Equal(rows[0]["customerNo"], saved["customerNo"]);

            // the read-only view: the survey answers come back as ticked boxes
            var view = client.Get(Dir + "customerDetail.aspx?opt=e&rowID=" + id);
            Assert.Equal("周五", Field(view, "ASPxTxtB_customerName"));
            Assert.Equal("13900000005", Field(view, "ASPxTxtB_mobileTel"));
            Assert.Contains("2026-12-01", Field(view, "dt_callDate"));
            // Expected values of these three check boxes, in order, as the view renders the saved
            // survey.
            Assert.Equal(new[] { "C", "U", "C" }, new[] { "ck_holdDemand2", "ck_holdDemand3", "ck_resisAnal2" }.Select(c => Field(view, c)));
        }

        [Fact]
        public void the_customer_picker_finds_by_card_number()
        {
            var client = TestSite.SignIn();
            string p = Project("选客户项目");
            Customer(p, p + "01", "郑七", "220101199001010077", "13700000007", "zheng@mail.example");
            Customer(p, p + "02", "王八", "220101199001010088", "13700000008");
            var page = client.Get(Dir + "searchCustomer.aspx");
            Assert.Contains("王八", client.PostBack(page, Form(page, "projectNoComo", p)).Html);
            // "0077" is part of one card number only, so the other customer drops out.
            var found = client.PostBack(page, Form(page, "projectNoComo", p, "tx_cardID", "0077"));
            Assert.Contains("zheng@mail.example", found.Html);
            Assert.DoesNotContain("王八", found.Html);
        }

        [Fact]
        public void follow_up_visits_are_recorded_listed_and_deleted()
        {
            var client = TestSite.SignIn();
            string p = Project("回访项目");
            string id = Customer(p, p + "01", "冯九", "110101199001010099", "13600000009");
            string url = Dir + "customerReturnAdd.aspx?opt=a&rowID=" + id;
            var page = client.Get(url);
            Assert.Equal("冯九", Field(page, "tx_customerName"));
            // PageKit.Call also takes control ID and value pairs directly after the parameter.
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "cm_returnVisitPerson", "张三", "dt_returnVisitDate", "2026-12-02", "mm_returnVIsitNote", "第一次回访"));
            // a visit without a date is refused
            Assert.Equal("f", Call(client, page, "ASPxCallback2", "0", "cm_returnVisitPerson", "李四", "dt_returnVisitDate", "", "mm_returnVIsitNote", "无日期"));
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "cm_returnVisitPerson", "李四", "dt_returnVisitDate", "2026-12-09", "mm_returnVIsitNote", "第二次回访"));
            // Ordered by date, the two saved visits come back in the order they were made; the
            // dates are compared as text.
            var visits = Rows("SELECT rowID, returnVisitDate, returnVisitPerson FROM costumerReturn WHERE customerNo = @p0 ORDER BY returnVisitDate", p + "01").Select();
            Assert.Equal(new[] { "2026-12-02", "2026-12-09" }, visits.Select(r => r["returnVisitDate"].ToString()));

            page = client.Get(url);
            Assert.Contains("第二次回访", page.Html);
            // The earlier visit is deleted, which leaves the second visit's person as the only
            // row.
            Call(client, page, "ASPxCallback1", "2", Sel("ASPxGridView1", visits[0]["rowID"].ToString()));
            Assert.Equal("李四", One("SELECT returnVisitPerson FROM costumerReturn WHERE customerNo = @p0", p + "01"));
            Assert.Equal("1", One("SELECT COUNT(*) FROM costumerReturn WHERE customerNo = @p0", p + "01"));
        }

        [Fact]
        public void VIP_memberships_are_added_with_their_fee_edited_listed_and_deleted()
        {
            var client = TestSite.SignIn();
            string p = Project("VIP项目");
            Customer(p, p + "01", "陈一", "310101199001010011", "13500000001");
            Customer(p, p + "02", "褚二", "310101199001010022", "13500000002");

            // VIPAdd: the customer comes from the picker, the callback fills the form
            var page = client.Get(Dir + "VIPAdd.aspx?opt=a&rowID=");
            // The raw JSON is read because the answer is in JSProperties entries rather than
            // e.Result; Prop reads each cp_ entry.
            string json = client.Callback(page, "ASPxCallback1", p + "01");
            Assert.Equal("陈一", Prop(json, "cp_customerNameTextBox"));
            Assert.Equal("310101199001010011", Prop(json, "cp_cardIDTextBox"));
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "customerNo", p + "01", "customerNameBtnEdit", "陈一", "ASPxTxtB_VIPNo", p + "V1",
                "ASPxTxtB_saleMoney", "2000", "ASPxDateE_signingDate", "2026-12-03", "cm_salePerson", "张三", "ASPxCmB_customerSource2", "自住"));
            // VIPAdd11: the customers of the chosen project come back as a list; dates left empty stay empty
            var page11 = client.Get(Dir + "VIPAdd11.aspx?opt=a&rowID=");
            // The parameter and the project field both carry the project number. The answer is
            // expected to hold each customer's name and number in single quotes.
            string list = Call(client, page11, "ASPxCallback1", p, "projectNoComo", p);
            Assert.Contains("'褚二'", list);
            Assert.Contains("'" + p + "02'", list);
            // customerNameComo carries the customer number as its value and the name as its $T
            // text.
            Assert.Equal("t", Call(client, page11, "ASPxCallback2", "0", "projectNoComo", p, "customerNameComo", p + "02", "customerNameComo$T", "褚二",
                "customerNo", p + "02", "ASPxTxtB_VIPNo", p + "V2", "ASPxTxtB_saleMoney", "3000", "cm_salePerson", "李四"));

            // LIKE p% matches both V1 and V2 of this project.
            var vips = Rows("SELECT rowID, customerName, saleMoney, signingDate FROM VIPDetial WHERE VIPNo LIKE @p0 ORDER BY VIPNo", p + "%").Select();
            Assert.Equal(new[] { "陈一", "褚二" }, vips.Select(r => r["customerName"].ToString()));
            Assert.Equal(DBNull.Value, vips[1]["signingDate"]);
            // Saving a membership is expected to write the VIP number onto the customer and a
            // charge row with itemNo '0109' holding the sale money.
            Assert.Equal(p + "V1", One("SELECT VIPCode FROM costumerDetail WHERE customerNo = @p0", p + "01"));
            Assert.Equal("2000", One("SELECT shouldMoney FROM houseGatheringItems WHERE businessNo = @p0 AND itemNo = '0109'", p + "V1"));
            Assert.Equal("3000", One("SELECT shouldMoney FROM houseGatheringItems WHERE businessNo = @p0 AND itemNo = '0109'", p + "V2"));

            string id1 = vips[0]["rowID"].ToString();
            var edit = client.Get(Dir + "VIPAdd.aspx?opt=e&rowID=" + id1);
            Assert.Equal(p + "V1", Field(edit, "ASPxTxtB_VIPNo"));
            // The edit callback posts the new sale money, which the next check reads back from the
            // membership row.
            Assert.Equal("t", Call(client, edit, "ASPxCallback2", "0", "customerNameBtnEdit", "陈一", "ASPxTxtB_saleMoney", "2500", "cm_salePerson", "张三"));
            Assert.Equal("2500", One("SELECT saleMoney FROM VIPDetial WHERE rowID = @p0", Guid.Parse(id1)));

            // the list: filter by VIP number, delete the selected one
            var manage = client.Get(Dir + "VIPManage.aspx");
            Assert.Contains("褚二", client.PostBack(manage, Form(manage, "projectNoComo", p)).Html);
            // The VIP number filter alone is expected to narrow the list to the first membership.
            var found = client.PostBack(manage, Form(manage, "tx_VIPNo", p + "V1"));
            Assert.Contains("陈一", found.Html);
            Assert.DoesNotContain("褚二", found.Html);
            // Deleting the selected membership leaves the other one, so the count is 1.
            Call(client, manage, "ASPxCallback1", "2", Sel("grid1", id1));
            Assert.Equal("1", One("SELECT COUNT(*) FROM VIPDetial WHERE VIPNo LIKE @p0", p + "%"));
        }

        [Fact]
        public void returned_sales_are_listed_by_project()
        {
            var client = TestSite.SignIn();
            // Three houses, one sale on each. The test expects the two sales passed 1 to be listed
            // and the one passed null not.
            string p = Project("退房项目", 3);
            FinancePagesTests.Sale(p, 1, "蒋退", 1);
            FinancePagesTests.Sale(p, 2, "沈退", 1);
            FinancePagesTests.Sale(p, 3, "韩留", null);
            var page = client.Get(Dir + "inquireShouseRetreat.aspx");
            page = client.PostBack(page, Form(page, "itemsNameComboBox", p));
            Assert.Contains("蒋退", page.Html);
            Assert.Contains("沈退", page.Html);
            Assert.DoesNotContain("韩留", page.Html);
            // Popup menu item 5 is expected to answer with a PDF, whose content starts with
            // "%PDF".
            var pdf = client.PostBack(page, null, "ASPxPopupMenu1", "5");
            Assert.StartsWith("%PDF", pdf.Html);
        }
    }
}
