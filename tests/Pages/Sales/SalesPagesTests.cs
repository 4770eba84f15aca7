/*
 * Walks rooms through the sales pages: reservation, subscription, sale, review, cancellation,
 * contract change, tracking, area adjustment and return. A second test covers handing a
 * salesperson's business to another, and both check room states, sale rows and receivable items in
 * the database. SaleProject lays out a project with prices, a pay mode, a discount, a tax and two
 * customers. A Lazy builds that project once, and Project makes it each client's current project
 * through a session callback. Sell fills the sale form through the same callbacks the page's
 * script uses and asserts the computed plan on the way. The two tests use different rooms of the
 * shared project, rooms 0–2 and room 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.PageKit;

namespace Tests.Pages
{
    /// <summary>A room sold from the room-state board, step by step, and a salesperson's handover.</summary>
    public class SalesPagesTests
    {
        /// <summary>
        /// Relative path of the sale pages; the room board, the handover page and the session
        /// callback live under other folders.
        /// </summary>
        const string Dir = "housesale/reserHouse/";

        /// <summary>A laid-out project whose rooms cost 10000 a square metre over 100 m², with two salespeople (1% commission), a payment
        /// mode "01" (1% off, 20000 deposit due 7 days after signing, 30% down, 70% commercial loan), a discount "01" (2%)
        /// a 3% tax of that payment mode and customers 王五 (customerNo projectNo+"W") and 赵六 (+"Z"). Returns the projectNo; the session's current project is this one.</summary>
        internal static string SaleProject(SiteClient client, string name)
        {
            // Every room of the project then costs 10000 × 100 m² = 1000000.
            string p = BuildPagesTests.LaidOutProject(client, name);
            Exec("UPDATE houseDetail SET salePrice = 10000, saleArea = 100 WHERE projectNo = @p0", p);
            // The commission formula's code is the project number itself, and both salespeople
            // point at it through that code.
            Exec("INSERT INTO bonusFormula (rowID, projectNo, code, codeName, bonusFormula) VALUES (NEWID(), @p0, @p0, '百分之一', '总金额*0.01')", p);
            Exec("INSERT INTO empManage (rowID, unitCode, empName, bonusFormula) VALUES (NEWID(), @p0, '置业甲', @p0)", p);
            Exec("INSERT INTO empManage (rowID, unitCode, empName, bonusFormula) VALUES (NEWID(), @p0, '置业乙', @p0)", p);
            // Formulas are stored as text for the site to evaluate. For a 1000000 room the 1%
            // pay-mode reduction is 10000, and the 20000 deposit is due 7 days after signing.
            Exec("INSERT INTO payMode (rowID, projectNo, modeCode, modeName, modeCheap, depositMoney, depostDate, onePayMoney, onePayDate, " +
                 "twoPayMoney, threePayMoney, publicMoney, loansMoney) VALUES (NEWID(), @p0, '01', '按揭', '总价*0.01', '20000', '签约日期+7', " +
                 "'合计金额*0.3-20000', '签约日期+30', '0', '0', '0', '合计金额*0.7')", p);
            // Only the W customer has a card number; the Z customer is later reserved by number
            // alone.
            Exec("INSERT INTO costumerDetail (rowID, projectNo, customerNo, customerName, cardID) VALUES (NEWID(), @p0, @p1, '王五', '110101199001011234')", p, p + "W");
            Exec("INSERT INTO costumerDetail (rowID, projectNo, customerNo, customerName) VALUES (NEWID(), @p0, @p1, '赵六')", p, p + "Z");
            Exec("INSERT INTO cheapMode (rowID, projectNo, cheapCode, cheapName, cheapFormula) VALUES (NEWID(), @p0, '01', '开盘优惠', '总价*0.02')", p);
            // Tax on the total price: 3% of 1000000 = 30000, the 0201 item expected after a sale.
            Exec("INSERT INTO otherTaxDetail (rowID, projectNo, modeCode, modeName, feeCode, feeName, feeFormula) VALUES (NEWID(), @p0, '01', '按揭', '01', '契税', '总价*0.03')", p);
            return p;
        }

        /// <summary>
        /// Built once per run with its own signed-in client, so every other client still has to
        /// select the project itself.
        /// </summary>
        static readonly Lazy<string> shared = new Lazy<string>(() => SaleProject(TestSite.SignIn(), "销售项目"));

        /// <summary>The sale project the sales tests share (each takes rooms of its own), made the client's current project.</summary>
        internal static string Project(SiteClient client)
        {
            string p = shared.Value;
            // The current project is kept in the session, so each client is switched to it through
            // the board's session callback.
            Call(client, client.Get("housesale/houseBuild/houseBuildList1.aspx"), "ASPxCallback_Session", "projectNo:" + p);
            return p;
        }

        internal static string Room(string project, int i)
        {
            // The i-th room in houseNo order; an index past the project's rooms throws.
            return Rows("SELECT houseNo FROM buildingUnitDetail WHERE projectNo = @p0 ORDER BY houseNo", project).Rows[i][0].ToString();
        }

        internal static string Emp(string project, string name)
        {
            return One("SELECT empNO FROM empManage WHERE unitCode = @p0 AND empName = @p1", project, name);
        }

        internal static Dictionary<string, double> Items(string businessNo)
        {
            // Receivable amounts per item code; when several rows share a code, their amounts are
            // summed.
            return Rows("SELECT itemNo, shouldMoney FROM houseGatheringItems WHERE businessNo = @p0", businessNo).Select()
                .GroupBy(r => r["itemNo"].ToString()).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r["shouldMoney"])));
        }

        static string Customer(string url)
        {
            // Takes the houseNO value from the query string and keeps its first seven characters
            // as the project number, so the result is that project's W customer; house numbers
            // must begin with a seven-character project number.
            string house = System.Text.RegularExpressions.Regex.Match(url, "houseNO=([^&]+)").Groups[1].Value;
            return house.Substring(0, 7) + "W";
        }

        static string State(string house) { return One("SELECT houseState FROM buildingUnitDetail WHERE houseNo = @p0", house); }

        /// <summary>The subscription/sale form filled as a user would: pay mode and discount chosen (the page's script then works
        /// the pay mode's plan out again), totals computed, saved.</summary>
        internal static string Sell(SiteClient client, string url, string salePerson)
        {
            var page = client.Get(url);
            // customerName carries the customer number derived from the house in the URL;
            // saleTotal is sent back as the page loaded it.
            string[] form = { "payMode1", "01", "motionCheap1", "01", "customerName", url.Contains("houseNO=") ? Customer(url) : "", "cardID", "110101199001011234", "salePerson", salePerson,
                              "saleTotal", Field(page, "saleTotal") };
            // A:01 asks for the pay mode's reduction and plan. 1% of 1000000 is 10000, and the
            // loan is 0.7 × (1000000 − 10000) = 693000, since no discount is in the form yet.
            string a = client.Callback(page, "ASPxCallback1", "A:01", Form(page, form));
            Assert.Equal("10000.00", Prop(a, "cp_returnValue"));
            Assert.Equal("693000.00", Prop(a, "cp_loansMoney"));
            // B:01 gives the discount: 2% of 1000000 = 20000.
            string b = client.Callback(page, "ASPxCallback1", "B:01", Form(page, form));
            Assert.Equal("20000.00", Prop(b, "cp_returnValue"));
            form = form.Concat(new[] { "payCheap", "10000.00", "motionCheap", "20000.00" }).ToArray();
            a = client.Callback(page, "ASPxCallback1", "A:01", Form(page, form));
            // 合计金额 = 1000000 - 10000 (pay mode) - 20000 (discount): loan 0.7 of it, down payment 0.3 of it less 20000
            Assert.Equal("679000.00", Prop(a, "cp_loansMoney"));
            Assert.Equal("271000.00", Prop(a, "cp_oneMoney"));
            // The deposit is whatever the plan returned, and the loan is the value just asserted.
            var all = form.Concat(new[] { "depositMoney", Prop(a, "cp_depositMoney"), "oneMoney", Prop(a, "cp_oneMoney"), "loansMoney", "679000.00" }).ToArray();
            // ASPxCallback2 totals the form: reductions 10000 + 20000 = 30000, total 1000000 −
            // 30000 = 970000.
            string t = client.Callback(page, "ASPxCallback2", "0", Form(page, all));
            Assert.Equal("30000.00", Prop(t, "cp_cheapTotal"));
            Assert.Equal("970000.00", Prop(t, "cp_totalMoney"));
            string[] save = all.Concat(new[] { "cheapTotal", "30000.00", "totalMoney", "970000.00" }).ToArray();
            // ASPxCallback3 saves; its reply is what the callers compare with t.
            string saved = Call(client, page, "ASPxCallback3", "0", save);
            // 保存 pressed again on the same page, as after correcting a field
            Assert.Equal(saved, Call(client, page, "ASPxCallback3", "0", save));
            return saved;
        }

        [Fact]
        public void a_room_is_reserved_subscribed_sold_changed_tracked_adjusted_and_returned()
        {
            var client = TestSite.SignIn();
            string p = Project(client);
            var houses = Enumerable.Range(0, 3).Select(i => Room(p, i)).ToList();
            string h = houses[0], zhang = Emp(p, "置业甲");
            // Loaded once; its loadRoom callback is later asked for p + ":001" to read room states
            // as the board shows them.
            var board = client.Get("housesale/houseBuild/houseBuildList1.aspx?menuType=yddj");

            // reservation with deposit: room 03, the deposit item 0101
            var reserve = client.Get(Dir + "reserHouseAdd.aspx?houseNO=" + h);
            // A new reservation page proposes a business number before anything is saved.
            string b = Field(reserve, "businessNo");
            Assert.False(string.IsNullOrEmpty(b));
            Assert.Equal("1000000", Field(reserve, "saleTotal"));
            Assert.Equal("t", Call(client, reserve, "ASPxCallback2", "0", "customerName", p + "W", "depositMoney", "5000", "salePerson", zhang));
            Assert.Equal("03", State(h));
            // The reservation deposit becomes receivable item 0101 of that business.
            Assert.Equal(5000, Items(b)["0101"]);
            Assert.Contains("houseState='03'", Call(client, board, "ASPxCallback_loadRoom", p + ":001"));

            // review: cancelling with no deduction entered is refused; advancing makes it a subscription (04, reviewed)
            var review = client.Get(Dir + "reserHouse.aspx?houseNO=" + h + "&bussionNo=" + b);
            Assert.Equal("王五", Field(review, "customerName"));
            Assert.Contains("预订订金", review.Html);
            // Cancelling (argument 0) with an empty deduction is expected to throw and to leave
            // the room at 03.
            Assert.Throws<InvalidOperationException>(() => Call(client, review, "ASPxCallback2", "0", "deductMoney", ""));
            Assert.Equal("03", State(h));
            // Argument 1 advances the reservation.
            Assert.Equal("t", Call(client, review, "ASPxCallback2", "1"));
            Assert.Equal("04", State(h));
            // Room 2 gets its own 2000 reservation, which is then cancelled with all 2000
            // deducted: the room returns to 01, and item 0107 holds −2000.
            Assert.Equal("t", Call(client, client.Get(Dir + "reserHouseAdd.aspx?houseNO=" + houses[2]), "ASPxCallback2", "0", "customerName", p + "Z", "depositMoney", "2000", "salePerson", zhang));
            // The room row carries the business number of its current business.
            string b3 = One("SELECT businessNo FROM buildingUnitDetail WHERE houseNo = @p0", houses[2]);
            Assert.Equal("t", Call(client, client.Get(Dir + "reserHouse.aspx?houseNO=" + houses[2] + "&bussionNo=" + b3), "ASPxCallback2", "0", "deductMoney", "2000", "backReason", "改买别处"));
            Assert.Equal("01", State(houses[2]));
            Assert.Equal(-2000, Items(b3)["0107"]);

            // sale contract on the subscription: pay mode, discount, totals, receivable schedule; room 05 awaiting review
            Assert.Equal("t", Sell(client, Dir + "apprHouseAdd.aspx?houseNO=" + h + "&bussionNo=" + b + "&bussionType=xsdj", zhang));
            var sale = Rows("SELECT totalMoney, payMode, cheapTotal FROM houseSale WHERE businessNo = @p0", b).Rows[0];
            Assert.Equal(970000, Convert.ToDouble(sale["totalMoney"]));
            // Expected receivables: 0101 keeps the 5000 paid at reservation, and 0102 is the 20000
            // deposit less that, 15000. With 0103 at 271000 and 0301 at 679000 they add up to
            // 970000.
            var items = Items(b);
            Assert.Equal(5000, items["0101"]);
            Assert.Equal(15000, items["0102"]);
            Assert.Equal(271000, items["0103"]);
            Assert.Equal(679000, items["0301"]);
            Assert.Equal(970000, items.Where(i => i.Key.StartsWith("01") || i.Key.StartsWith("03")).Sum(i => i.Value));
            // 0201 is the 3% tax on the 1000000 price and lies outside the 970000 sum.
            Assert.Equal(30000, items["0201"]);
            // The deposit is due 7 days after signing, and signing is today.
            Assert.Equal(DateTime.Today.AddDays(7).ToString("yyyy-MM-dd"), One("SELECT shouldDate FROM houseGatheringItems WHERE businessNo = @p0 AND itemNo = '0102'", b));
            Assert.Equal("05", State(h));
            // businessFlag 0 marks the sale as not yet reviewed.
            Assert.Equal("0", One("SELECT businessFlag FROM buildingUnitDetail WHERE houseNo = @p0", h));
            // the contract's number, rent-back and note are shown where they belong and kept by a save that leaves them alone
            Exec("UPDATE houseSale SET contractNo = 'HT-001', returnRent = 500, Note = '老客户' WHERE businessNo = @p0", b);
            // The edit page shows the note that was written straight into the table.
            Assert.Equal("老客户", Field(client.Get(Dir + "apprHouseAdd.aspx?houseNO=" + h + "&bussionNo=" + b + "&bussionType=xsdj"), "Note"));

            // review: confirmed (05, reviewed); a second room subscribed anew is cancelled with a deduction
            var confirm = client.Get(Dir + "apprHouse.aspx?houseNO=" + h + "&bussionNo=" + b);
            Assert.Equal("970000", Field(confirm, "totalMoney"));
            Assert.Equal("500", Field(confirm, "returnRent"));
            // Confirming sets businessFlag to 1.
            Assert.Equal("t", Call(client, confirm, "ASPxCallback2", "1"));
            Assert.Equal("1", One("SELECT businessFlag FROM buildingUnitDetail WHERE houseNo = @p0", h));
            // A sale started with bussionNo=null and rgdj is a subscription: the room goes to 04,
            // and the room row gets the new business number.
            Assert.Equal("t", Sell(client, Dir + "apprHouseAdd.aspx?houseNO=" + houses[1] + "&bussionNo=null&bussionType=rgdj", zhang));
            Assert.Equal("04", State(houses[1]));
            string b2 = One("SELECT businessNo FROM buildingUnitDetail WHERE houseNo = @p0", houses[1]);
            Assert.Equal(970000, Items(b2).Where(i => i.Key.StartsWith("01") || i.Key.StartsWith("03")).Sum(i => i.Value));
            // Cancelling a subscription books the deduction under 0106, whereas the cancelled
            // reservation above used 0107; the sale is flagged as returned.
            Assert.Equal("t", Call(client, client.Get(Dir + "apprHouse.aspx?houseNO=" + houses[1] + "&bussionNo=" + b2), "ASPxCallback2", "0", "deductMoney", "1000", "backReason", "客户放弃"));
            Assert.Equal("01", State(houses[1]));
            Assert.Equal(-1000, Items(b2)["0106"]);
            Assert.Equal("1", One("SELECT returnFlag FROM houseSale WHERE businessNo = @p0", b2));

            // contract change: the stored discounts loaded; 感性降价 20000 more, new total 950000 and its plan, regenerated
            // receivables, the reservation deposit kept
            var change = client.Get(Dir + "changeHouse.aspx?houseNO=" + h + "&bussionNo=" + b);
            // The change page loads the stored pay mode and discount.
            Assert.Equal("01", Field(change, "payMode1"));
            Assert.Equal("20000", Field(change, "motionCheap"));
            Assert.Equal("970000.00", Prop(client.Callback(change, "ASPxCallback2", "0"), "cp_totalMoney"));
            // With motion at 20000 more, the total is 970000 − 20000 = 950000, the loan 0.7 ×
            // 950000 = 665000, and the down payment 0.3 × 950000 − 20000 = 265000.
            string plan = client.Callback(change, "ASPxCallback1", "A:01", Form(change, "motion", "20000"));
            Assert.Equal("265000.00", Prop(plan, "cp_oneMoney"));
            Assert.Equal("665000.00", Prop(plan, "cp_loansMoney"));
            Assert.Equal("950000.00", Prop(client.Callback(change, "ASPxCallback2", "0", Form(change, "motion", "20000")), "cp_totalMoney"));
            // Saving the new figures must keep fields that are not sent, such as the note, and
            // must store saleTotal as given.
            Assert.Equal("t", Call(client, change, "ASPxCallback3", "0", "motion", "20000", "totalMoney", "950000", "depositMoney", "15000", "oneMoney", "265000", "loansMoney", "665000", "saleTotal", "1010000"));
            Assert.Equal(950000, Convert.ToDouble(One("SELECT totalMoney FROM houseSale WHERE businessNo = @p0", b)));
            Assert.Equal(1010000, Convert.ToDouble(One("SELECT saleTotal FROM houseSale WHERE businessNo = @p0", b)));
            Assert.Equal("老客户", One("SELECT Note FROM houseSale WHERE businessNo = @p0", b));
            // Reloading the page shows the stored motion amount.
            Assert.Equal("20000", Field(client.Get(Dir + "changeHouse.aspx?houseNO=" + h + "&bussionNo=" + b), "motion"));
            // Receivables are rebuilt from the new plan, while the reservation's 0101 of 5000
            // stays.
            items = Items(b);
            Assert.Equal(5000, items["0101"]);
            Assert.Equal(265000, items["0103"]);
            Assert.Equal(665000, items["0301"]);

            // contract tracking
            Assert.Equal("500", Field(client.Get(Dir + "contractHouse.aspx?houseNO=" + h + "&bussionNo=" + b), "returnRent"));
            // The lowest contract-state code in the dictionary, whatever its value.
            string state = One("SELECT MIN(code) FROM codeDictionary WHERE typeName = '合同状态'");
            Assert.Equal("t", Call(client, client.Get(Dir + "contractHouse.aspx?houseNO=" + h + "&bussionNo=" + b), "ASPxCallback2", "0",
                "contractState", state, "infoLack", "户口本", "executeNote", "已网签", "infoFlag", "", "lendingFlag", "C"));
            // An empty infoFlag is stored as 0, and the value C of lendingFlag as 1.
            var track = Rows("SELECT contractState, infoLack, executeNote, infoFlag, lendingFlag FROM houseSale WHERE businessNo = @p0", b).Rows[0];
            Assert.Equal(state, track["contractState"]);
            Assert.Equal("已网签", track["executeNote"]);
            Assert.Equal("0", track["infoFlag"].ToString());
            Assert.Equal("1", track["lendingFlag"].ToString());

            // details of the room and its sale
            var detail = client.Get(Dir + "detailHouse.aspx?houseNO=" + h + "&bussionNo=" + b);
            Assert.Equal(h, Field(detail, "houseNo"));
            Assert.Equal("王五", Field(detail, "customerName"));
            Assert.Equal("950000", Field(detail, "totalMoney"));
            Assert.Equal("500", Field(detail, "returnRent"));
            // The detail page shows the state's name from codeDictionary rather than its code.
            Assert.Equal(One("SELECT codename FROM codeDictionary WHERE typeName = '合同状态' AND code = @p0", state), Field(detail, "contractState"));

            // area adjustment: 2 m² more at 10000 gives a 20000 item 0108
            var adjust = client.Get(Dir + "adjusHouse.aspx?bussionNo=" + b);
            Assert.Equal("HT-001", Field(adjust, "contractNo"));
            // Argument 1 only previews: (102 − 100) m² × 10000 = 20000. Argument 0 then saves it
            // as item 0108 and sets realArea to 102.
            string preview = client.Callback(adjust, "ASPxCallback2", "1", Form(adjust, "newSaleArea", "102"));
            Assert.Equal("20000", Prop(preview, "cp_adjusMoney"));
            Assert.Equal("t", Call(client, adjust, "ASPxCallback2", "0", "newSaleArea", "102"));
            Assert.Equal(20000, Items(b)["0108"]);
            Assert.Equal(102, Convert.ToDouble(One("SELECT realArea FROM houseSale WHERE businessNo = @p0", b)));

            // return: refund item 0106, the room free again on the board
            var ret = client.Get(Dir + "returnHouse.aspx?houseNO=" + h + "&bussionNo=" + b);
            Assert.Equal("HT-001", Field(ret, "contractNo"));
            // nothing received yet: the deduction is what is due
            Assert.Equal("3000", Prop(client.Callback(ret, "ASPxCallback2", "1", Form(ret, "deductMoney", "3000")), "cp_returnMoney"));
            // The return books the deduction as −3000 under 0106, frees the room and clears its
            // business number.
            Assert.Equal("t", Call(client, ret, "ASPxCallback2", "0", "deductMoney", "3000", "backReason", "贷款未批"));
            Assert.Equal(-3000, Items(b)["0106"]);
            Assert.Equal("01", State(h));
            // No row should match, meaning the room row keeps no business number.
            Assert.Null(One("SELECT businessNo FROM buildingUnitDetail WHERE houseNo = @p0 AND businessNo IS NOT NULL", h));
            // The board then reports the room as free, with an empty flag and number.
            Assert.Contains("houseState='01' businessFlag='' businessNo=''", Call(client, board, "ASPxCallback_loadRoom", p + ":001"));

            // a contract change again on the room sold anew: the change goes to the new contract, not the returned one
            Assert.Equal("t", Sell(client, Dir + "apprHouseAdd.aspx?houseNO=" + h + "&bussionNo=null&bussionType=xsdj", zhang));
            string b4 = One("SELECT businessNo FROM buildingUnitDetail WHERE houseNo = @p0", h);
            // The change addressed to b4 must alter only that sale, so b keeps 950000.
            Assert.Equal("t", Call(client, client.Get(Dir + "changeHouse.aspx?houseNO=" + h + "&bussionNo=" + b4), "ASPxCallback3", "0", "totalMoney", "960000"));
            Assert.Equal(960000, Convert.ToDouble(One("SELECT totalMoney FROM houseSale WHERE businessNo = @p0", b4)));
            Assert.Equal(950000, Convert.ToDouble(One("SELECT totalMoney FROM houseSale WHERE businessNo = @p0", b)));
        }

        [Fact]
        public void one_salespersons_business_is_handed_to_another()
        {
            var client = TestSite.SignIn();
            // Room 3 is not used by the other test, so the two tests can share the project.
            string p = Project(client), h = Room(p, 3);
            string zhang = Emp(p, "置业甲"), li = Emp(p, "置业乙");
            // Reserved for the Z customer with no deposit, by the first salesperson.
            Assert.Equal("t", Call(client, client.Get(Dir + "reserHouseAdd.aspx?houseNO=" + h), "ASPxCallback2", "0", "customerName", p + "Z", "salePerson", zhang));

            var page = client.Get("housesale/commPage/businessChange.aspx");
            // The handover page lists the project's salespeople.
            Assert.Contains("置业乙", page.Html);
            // Without the outgoing salesperson in EmpName1, the callback is expected to throw.
            Assert.Throws<InvalidOperationException>(() => Call(client, page, "ASPxCallback1", "0", "EmpName2", li));
            Call(client, page, "ASPxCallback1", "0", "EmpName1", zhang, "EmpName2", li);
            // After the handover, the sale on the room names the second salesperson.
            Assert.Equal(li, One("SELECT salePerson FROM houseSale WHERE houseNo = @p0", h));
        }
    }
}
