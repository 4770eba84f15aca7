/*
 * Each test sells a different room (4 to 7) of the shared sale project through SoldRoom, so every
 * test works on a sale of its own. It then drives collection, commission and statistics pages by
 * callbacks or postbacks, and checks either database rows or the returned HTML. SoldRoom returns
 * projectNo, houseNo and businessNo in that order, and the tests index them as s[0], s[1] and
 * s[2]. Button supplies the posted name of a submit button when a test must post one by hand.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.PageKit;

namespace Tests.Pages
{
    /// <summary>Loan receipts, receivables, commission, sales statistics and the sales-control report.</summary>
    public class CollectionStatsTests
    {
        /// <summary>
        /// Relative folder of the collection pages. The statistics test uses its own StatReport
        /// prefix instead.
        /// </summary>
        const string Dir = "housesale/houseGathering/";

        /// <summary>Room `room` of the shared sale project sold outright (total 970000: 20000 deposit, 271000 down, 679000
        /// commercial loan); returns the projectNo, houseNo and businessNo.</summary>
        static string[] SoldRoom(SiteClient client, int room)
        {
            string p = SalesPagesTests.Project(client), h = SalesPagesTests.Room(p, room);
            // The sale is posted to the reservation page as business type xsdj, with the project's
            // employee looked up by Emp. A reply of "t" means the sale was accepted.
            Assert.Equal("t", SalesPagesTests.Sell(client, "housesale/reserHouse/apprHouseAdd.aspx?houseNO=" + h + "&bussionNo=null&bussionType=xsdj", SalesPagesTests.Emp(p, "置业甲")));
            // The sale call returns only its status, so the new businessNo is read back from
            // buildingUnitDetail by houseNo.
            return new[] { p, h, One("SELECT businessNo FROM buildingUnitDetail WHERE houseNo = @p0", h) };
        }

        /// <summary>The posted name of a submit button (buttons are not among a page's fields).</summary>
        static string Button(SitePage page, string id)
        {
            // Group 1 captures an optional naming-container prefix ending in '$'. For example,
            // name="form1$Button1" gives "form1$" and a result of "form1$Button1".
            var m = Regex.Match(page.Html, "name=\"([^\"]*\\$)?" + id + "\"");
            // When no name attribute matches, the bare id is posted.
            return m.Success ? m.Groups[1].Value + id : id;
        }

        [Fact]
        public void loan_money_received_is_recorded_and_the_board_sees_the_loan_paid()
        {
            var client = TestSite.SignIn();
            var s = SoldRoom(client, 4);
            var board = client.Get("housesale/houseBuild/houseBuildList1.aspx?menuType=sydkdj");
            // The board's ASPxCallback3 answers "1" for this sale before any loan money is
            // received. It answers "0" once the receipt is recorded.
            Assert.Equal("1", Call(client, board, "ASPxCallback3", s[2]));
            Assert.Equal("2", Call(client, board, "ASPxCallback2", s[2]));

            var page = client.Get(Dir + "reserveLoans.aspx?itemNo=0301&bussionNo=" + s[2] + "&houseNO=" + s[1]);
            // The amount owed is the commercial loan: 970000 − 20000 − 271000 = 679000.
            Assert.Equal("679000", Field(page, "totleShouldMoney"));
            // An empty acceptMoney makes the callback fail, which Call raises as
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Call(client, page, "ASPxCallback2", "0", "acceptMoney", ""));
            // Callback arguments are a leading "0" followed by name/value pairs.
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "acceptMoney", "679000", "acceptVouchers", "V-001"));
            var row = Rows("SELECT acceptMoney, acceptType, itemsName FROM houseGatheringDetail WHERE businessNo = @p0", s[2]);
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal(679000, Convert.ToDouble(row.Rows[0]["acceptMoney"]));
            // A loan receipt is stored with acceptType "05" and the commercial-loan item name.
            Assert.Equal("05", row.Rows[0]["acceptType"]);
            Assert.Equal("商业贷款", row.Rows[0]["itemsName"]);
            Assert.Equal("0", Call(client, board, "ASPxCallback3", s[2]));
        }

        [Fact]
        public void receivables_are_listed_and_a_payment_and_an_owe_note_recorded()
        {
            var client = TestSite.SignIn();
            var s = SoldRoom(client, 5);
            var list = client.Get(Dir + "houseGatheringList.aspx");
            Assert.Contains(s[2], list.Html);
            // Menu item "2" posts back a page carrying the grid field grid1$F$businessNo.
            Assert.Contains("grid1$F$businessNo", client.PostBack(list, null, "ASPxPopupMenu1", "2").Html);

            var page = client.Get(Dir + "houseGatheringOperation.aspx?businessNo=" + s[2]);
            Assert.Equal(s[1], Field(page, "houseNo"));
            Assert.Contains("首付", page.Html);
            // The row id of item 0103, the down payment, is what ASPxCallback1 expects.
            string item = One("SELECT rowID FROM houseGatheringItems WHERE businessNo = @p0 AND itemNo = '0103'", s[2]);
            // The reply is comma-separated: amount, item name, an unchecked value, itemNo, then
            // roomNo at index 4.
            string[] picked = Call(client, page, "ASPxCallback1", item).Split(',');
            Assert.Equal(new[] { "271000", "首付" }, picked.Take(2).ToArray());
            Assert.Equal("0103", picked[3]);

            Assert.Equal("t", Call(client, page, "ASPxCallback3", "0", "acceptMoney", "271000", "itemsName", "首付", "itemNo", "0103",
                "roomNo", picked[4], "acceptType", "01", "payType", "01"));
            // oweFlag "C" records an owe note of 20000, due ten days from today, as a second
            // detail row.
            Assert.Equal("t", Call(client, page, "ASPxCallback3", "0", "oweFlag", "C", "acceptMoney", "20000", "refundDate", DateTime.Today.AddDays(10).ToString("yyyy-MM-dd")));
            var rows = Rows("SELECT itemNo, acceptMoney, oweNote FROM houseGatheringDetail WHERE businessNo = @p0 ORDER BY itemNo", s[2]).Select();
            Assert.Equal(2, rows.Length);
            Assert.Contains(rows, r => r["itemNo"].ToString() == "0103" && Convert.ToDouble(r["acceptMoney"]) == 271000);
            Assert.Contains(rows, r => r["oweNote"].ToString().Contains("前付欠款:20000"));
        }

        [Fact]
        public void commission_is_computed_from_the_salespersons_formula_and_released()
        {
            var client = TestSite.SignIn();
            var s = SoldRoom(client, 6);
            var page = client.Get(Dir + "scaleDetail.aspx");
            Assert.Contains(s[2], page.Html);
            // The grid's unique name is the selection field's name with its "$S" suffix removed.
            string grid = Name(page, "ASPxGridView1$S").Replace("$S", "");
            // The button's unique id is read from the control's client-side "uniqueID" setting.
            string button = Regex.Match(page.Html, "\"uniqueID\":\"([^\"]*ASPxButton2)\"").Groups[1].Value;
            // Posting a selection state that lists only this businessNo, together with the button,
            // releases commission for that one sale.
            client.PostBack(page, new System.Collections.Generic.Dictionary<string, string> { { grid + "$S", "{\"sel\":[\"" + s[2] + "\"]}" } }, button);
            var paid = Rows("SELECT rewardMoney, shouldMoney, releasFlag FROM scaleDetail WHERE businessNo = @p0", s[2]);
            Assert.Equal(1, paid.Rows.Count);
            // The reward is 1% of shouldMoney, to two decimals. For example, a shouldMoney of
            // 970000 would give 9700.
            Assert.Equal(Convert.ToDouble(paid.Rows[0]["shouldMoney"]) * 0.01, Convert.ToDouble(paid.Rows[0]["rewardMoney"]), 2);
            Assert.True(Convert.ToDouble(paid.Rows[0]["rewardMoney"]) > 0);
            Assert.Equal("1", One("SELECT PushMoneyFlag FROM houseSale WHERE businessNo = @p0", s[2]));
        }

        [Fact]
        public void sales_control_statistics_sales_detail_and_the_report_follow_the_chosen_project()
        {
            var client = TestSite.SignIn();
            var s = SoldRoom(client, 7);
            // A second laid-out project lets the test show that each page is filtered to the
            // chosen project.
            string other = BuildPagesTests.LaidOutProject(client, "对照项目");
            const string stat = "housesale/StatReport/";

            var control = client.Get(stat + "houseSaleControl.aspx");
            Assert.Contains("全部", control.Html);
            // This selects the sold project and building 001.
            var shown = client.PostBack(control, Form(control, "ASPxCB_projectNo", s[0], "buildNoText", "001"));
            Assert.Contains(One("SELECT buildingsName FROM buildingBase WHERE projectNo = @p0", s[0]), shown.Html);
            // The other project's building must not appear in the filtered view.
            Assert.DoesNotContain("对照项目1号楼", shown.Html);
            // Menu item "5" answers with a PDF document, recognised by its "%PDF" header.
            Assert.StartsWith("%PDF", client.PostBack(shown, null, "ASPxPopupMenu1", "5").Html);

            var detail = client.Get(stat + "houseSaleDetail.aspx");
            // The date is posted as yyyyMMdd, so today's sale must be listed.
            var day = client.PostBack(detail, Form(detail, "ASPxCB_projectNo", s[0], "ASPxDateEdit1", DateTime.Today.ToString("yyyyMMdd")));
            Assert.Contains(s[2], day.Html);

            var report = client.Get(stat + "report.aspx?projectno=" + s[0] + "&buildno=001");
            Assert.Contains(s[1], report.Html);
            string otherHouse = One("SELECT MIN(houseNo) FROM buildingUnitDetail WHERE projectNo = @p0", other);
            // Re-querying the report posts the other project, 50 rows and Button1 under its
            // resolved name. The other project's first house appears and the sold one does not.
            var again = client.PostBack(report, new System.Collections.Generic.Dictionary<string, string> {
                { Name(report, "ASPxCB_projectNo"), other }, { Name(report, "buildNoText"), "001" }, { "rowText", "50" }, { Button(report, "Button1"), "查询" } });
            Assert.Contains(otherHouse, again.Html);
            Assert.DoesNotContain(s[1], again.Html);
        }
    }
}
