/*
 * Drives the finance pages of the site over HTTP with a signed-in client and checks the results in
 * the database through the statically imported Exec, One and Rows helpers. Each test seeds its own
 * project through CustomerPagesTests.Project and its own sales through Sale, which copies a house
 * row into houseSale with fixed areas and amounts. Each test then posts forms, postbacks and
 * callbacks and compares page fields, returned strings and table rows. Receipts and invoices are
 * each created on one page and edited on another, which shows that both pages work on one table
 * and one key. The mail test runs a one-message SMTP listener on a background task while the page
 * sends, then inspects the recorded conversation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Tests.Fixture;
using Xunit;
using static Tests.Pages.PageKit;

namespace Tests.Pages
{
    /// <summary>House stock, receipts, invoices and the outgoing mail.</summary>
    public class FinancePagesTests
    {
        /// <summary>
        /// Relative path of most finance pages; the receipt and invoice pages opened from a sale
        /// are addressed under finance/ instead, and the mail page under customer/.
        /// </summary>
        const string Dir = "housesale/finance/";

        /// <summary>A sale (businessNo projectNo+"B"+i) of house i of the project, paid 100000 in all.</summary>
        internal static string Sale(string project, int i, string customer, int? returnFlag)
        {
            // Business and house numbers come from the project number and index: project P with i
            // = 1 gives P+"B1" and P+"H1". The house number must match a houseDetail row, since
            // the INSERT … SELECT copies from it and inserts nothing when no row matches.
            string b = project + "B" + i, h = project + "H" + i;
            // Fixed figures: 100 m² sold for 1000000, and 101 m² real for 1010000. The card number
            // ends in 1000 + i (1001 for house 1), so each sale of a project gets a distinct one.
            // A reason is stored only when returnFlag is 1; any other flag, null included, stores
            // none.
            Exec("INSERT INTO houseSale (rowID, businessNo, houseNo, houseName, roomCode, customerNo, customerName, cardID, saleArea, saleTotal, realArea, realMoney, returnFlag, backReason) " +
                 "SELECT NEWID(), @p0, houseNo, houseName, roomCode, @p1, @p2, @p3, 100, 1000000, 101, 1010000, @p4, @p5 FROM houseDetail WHERE houseNo = @p6",
                 b, project + "C" + i, customer, "11010119900101" + (1000 + i), returnFlag, returnFlag == 1 ? "资金不足" : null, h);
            // The business number is returned whether or not a row was inserted.
            return b;
        }

        /// <summary>
        /// Delegates to the customer tests so that both suites lay projects out the same way.
        /// </summary>
        static string Project(string name, int houses) { return CustomerPagesTests.Project(name, houses); }

        /// <summary>
        /// Item order of the export popup. The postback argument is an item's index in this array,
        /// so exportPDF is sent as 5, and reordering the array changes which export is requested.
        /// </summary>
        static readonly string[] Popup = { "trueGroup", "falseGroup", "trueFilter", "falseFilter", "exportXLS", "exportPDF" };

        [Fact]
        public void house_stock_is_listed_by_project_and_exported()
        {
            var client = TestSite.SignIn();
            string p = Project("房源项目", 2), other = Project("别的房源", 1);
            // Two sales in the searched project and one in another, so the search must filter by
            // project rather than return every sale.
            Sale(p, 1, "杨一", null);
            Sale(p, 2, "朱二", null);
            Sale(other, 1, "秦三", null);
            var page = client.Get(Dir + "inquireShousesource.aspx");
            var found = client.PostBack(page, Form(page, "itemsNameComboBox", p));
            Assert.Contains("杨一", found.Html);
            Assert.Contains("朱二", found.Html);
            Assert.Contains("10000", found.Html);
            Assert.DoesNotContain("秦三", found.Html);
            // The PDF export is recognised by the %PDF marker at the start of the response body.
            Assert.StartsWith("%PDF", client.PostBack(found, null, "ASPxPopupMenu1", Array.IndexOf(Popup, "exportPDF").ToString()).Html);
        }

        [Fact]
        public void receipts_are_entered_edited_listed_and_deleted()
        {
            var client = TestSite.SignIn();
            string p = Project("收款项目", 2);
            string b1 = Sale(p, 1, "尤一", null), b2 = Sale(p, 2, "许二", null);

            // The receipt page reads the house and business number from its query string and fills
            // the sale's fields from them; roomCode comes from the house row that Sale copied.
            var page = client.Get("finance/incomeExpense.aspx?houseNO=" + p + "H1&bussionNo=" + b1);
            Assert.Equal(b1, Field(page, "businessNo"));
            Assert.Equal("101", Field(page, "roomCode"));
            // Field name/value pairs that later calls extend. The sums checked below show that an
            // appended acceptMoney is the one used: 30000 + 20000 = 50000, and the non-numeric
            // amount adds nothing.
            string[] receipt = { "acceptType", "01", "payType", "01", "itemsName", "0103", "itemsName$T", "首付", "acceptMoney", "30000" };
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", receipt));
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", receipt.Concat(new[] { "acceptMoney", "20000", "invoiceNo", "R2" }).ToArray()));
            // a money that is no number is refused
            Assert.Equal("1", Call(client, page, "ASPxCallback2", "0", receipt.Concat(new[] { "acceptMoney", "三万" }).ToArray()));
            Assert.Equal("50000", One("SELECT SUM(acceptMoney) FROM houseGatheringDetail WHERE businessNo = @p0", b1));
            // MIN(itemNo) shows that the code chosen in itemsName is stored as itemNo.
            Assert.Equal("0103", One("SELECT MIN(itemNo) FROM houseGatheringDetail WHERE businessNo = @p0", b1));
            // a receipt with no receipt type or pay mode chosen is saved too
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "acceptMoney", "100"));
            // 50000 + 100: the bare receipt still added its amount.
            Assert.Equal("50100", One("SELECT SUM(acceptMoney) FROM houseGatheringDetail WHERE businessNo = @p0", b1));

            // incomeDetailAdd: a new receipt for the second sale, then an edit of it
            string id = Call(client, client.Get(Dir + "incomeDetailAdd.aspx?opt=a&rowID="), "ASPxCallback1", "0", "businessNo", b2, "houseNo", p + "H2",
                "houseName", "收款项目2室", "roomNo", "102", "acceptDate", "2026-12-05", "acceptMoney", "40000", "acceptType", "01", "payType", "01", "itemsName", "0103");
            // The add page returns the new row's key as a GUID string, and the amount and item
            // code are read back by that key.
            Assert.Equal("40000 0103", string.Join(" ", Rows("SELECT acceptMoney, itemNo FROM houseGatheringDetail WHERE rowID = @p0", Guid.Parse(id)).Rows[0].ItemArray));
            // opt=e with that key reopens the same row, and saving it returns the same key instead
            // of creating another row.
            var edit = client.Get(Dir + "incomeDetailAdd.aspx?opt=e&rowID=" + id);
            Assert.Equal("40000", Field(edit, "acceptMoney"));
            Assert.Equal(id, Call(client, edit, "ASPxCallback1", "0", "acceptMoney", "45000"));
            Assert.Equal("45000", One("SELECT acceptMoney FROM houseGatheringDetail WHERE rowID = @p0", Guid.Parse(id)));

            // a receipt entered above keeps its type when edited here
            string first = One("SELECT rowID FROM houseGatheringDetail WHERE businessNo = @p0 AND acceptMoney = 30000", b1);
            // Saving only a note through the edit page keeps the row's key.
            Assert.Equal(first, Call(client, client.Get(Dir + "incomeDetailAdd.aspx?opt=e&rowID=" + first), "ASPxCallback1", "0", "Note", "已核对"));
            // The type and pay mode sent as code 01 on the receipt page are expected back as these
            // names, and they survive an edit that does not send them.
            Assert.Equal("房款 现金 已核对", string.Join(" ", Rows("SELECT acceptType, payType, Note FROM houseGatheringDetail WHERE rowID = @p0", Guid.Parse(first)).Rows[0].ItemArray));

            // the list of the project, by room; delete one
            var list = client.Get(Dir + "incomeDetail.aspx");
            // The date range is wide enough to include every receipt whatever its acceptDate.
            var found = client.PostBack(list, Form(list, "projectNoComo", p, "beginDateEdit", "2000-01-01", "endDateEdit", "2099-12-31"));
            Assert.Contains("30000", found.Html);
            Assert.Contains("45000", found.Html);
            // Adding the room number narrows the list to the second sale's receipt, room 102.
            found = client.PostBack(list, Form(list, "projectNoComo", p, "roomNoTextBox", "102", "beginDateEdit", "2000-01-01", "endDateEdit", "2099-12-31"));
            Assert.Contains("45000", found.Html);
            Assert.DoesNotContain("30000", found.Html);
            // The callback argument is the row key; once deleted, no row with that key remains.
            client.Callback(list, "ASPxCallback1", id);
            Assert.Equal("0", One("SELECT COUNT(*) FROM houseGatheringDetail WHERE rowID = @p0", Guid.Parse(id)));
        }

        [Fact]
        public void invoices_are_registered_against_what_was_paid_listed_and_deleted()
        {
            var client = TestSite.SignIn();
            string p = Project("发票项目", 2);
            string b1 = Sale(p, 1, "何一", null), b2 = Sale(p, 2, "吕二", null);
            // A receipt of 80000 is inserted directly, so the invoice page has a paid amount to
            // invoice against.
            Exec("INSERT INTO houseGatheringDetail (rowID, businessNo, houseNo, houseName, acceptDate, acceptMoney) VALUES (NEWID(), @p0, @p1, 'x', '2026-12-01', 80000)", b1, p + "H1");

            string url = "finance/invoiceManage.aspx?houseNO=" + p + "H1&bussionNo=" + b1;
            var page = client.Get(url);
            Assert.Equal("何一", Field(page, "customerNameASPxTextBox"));
            // ysjeASPxTextBox and wkfpASPxTextBox both start at the paid 80000, shown with two
            // decimals, since nothing has been invoiced yet.
            Assert.Equal("80000.00", Field(page, "ysjeASPxTextBox"));
            Assert.Equal("80000.00", Field(page, "wkfpASPxTextBox"));
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "invoiceNoASPxTextBox", "FP001", "invoiceMoneyASPxTextBox", "50000", "invoiceDateASPxDateEdit", "2026-12-06"));
            Assert.Equal("t", Call(client, page, "ASPxCallback2", "0", "invoiceNoASPxTextBox", "FP002", "invoiceMoneyASPxTextBox", "10000", "invoiceDateASPxDateEdit", "2026-12-07"));
            // Reloaded so that the totals are recomputed: ykfpASPxTextBox becomes 50000 + 10000 =
            // 60000, and wkfpASPxTextBox becomes 80000 − 60000 = 20000.
            page = client.Get(url);
            Assert.Equal("60000.00", Field(page, "ykfpASPxTextBox"));
            Assert.Equal("20000.00", Field(page, "wkfpASPxTextBox"));
            // The invoice date is stored as eight digits with no separators.
            Assert.Equal("20261206", One("SELECT invoiceDate FROM invoiceDetail WHERE invoiceNo = 'FP001' AND businessNo = @p0", b1));

            // invoiceAdd and invoiceDetailAdd: each new invoice gets its own key; an empty amount is 0
            string[] inv = { "businessNo", b2, "houseNo", p + "H2", "houseName", "发票项目2室", "customerName", "吕二", "invoiceDate", "2026-12-08" };
            // Each call loads a fresh add page. a1 comes from invoiceAdd and a3 from
            // invoiceDetailAdd, and the edits below cross between the two pages on the same
            // invoiceDetail rows.
            string a1 = Call(client, client.Get(Dir + "invoiceAdd.aspx?opt=a&rowID="), "ASPxCallback1", "0", inv.Concat(new[] { "invoiceNo", "FP003", "invoiceMoney", "7000" }).ToArray());
            string a2 = Call(client, client.Get(Dir + "invoiceAdd.aspx?opt=a&rowID="), "ASPxCallback1", "0", inv.Concat(new[] { "invoiceNo", "FP004", "invoiceMoney", "" }).ToArray());
            string a3 = Call(client, client.Get(Dir + "invoiceDetailAdd.aspx?opt=a&rowID="), "ASPxCallback1", "0", inv.Concat(new[] { "invoiceNo", "FP005", "invoiceMoney", "3000" }).ToArray());
            Assert.Equal(3, new[] { a1, a2, a3 }.Select(Guid.Parse).Distinct().Count());
            // An empty invoiceMoney is saved as 0 rather than refused.
            Assert.Equal("0", One("SELECT invoiceMoney FROM invoiceDetail WHERE rowID = @p0", Guid.Parse(a2)));
            var edit = client.Get(Dir + "invoiceDetailAdd.aspx?opt=e&rowID=" + a1);
            Assert.Equal("FP003", Field(edit, "invoiceNo"));
            Assert.Equal(a1, Call(client, edit, "ASPxCallback1", "0", "invoiceMoney", "7500"));
            edit = client.Get(Dir + "invoiceAdd.aspx?opt=e&rowID=" + a3);
            Assert.Equal(a3, Call(client, edit, "ASPxCallback1", "0", "invoiceNote", "补开"));
            // Ordered by invoice number, so the rows are FP003, FP004 and FP005: 7500 after the
            // edit, 0 from the empty amount, and 3000. rows[2] is therefore a3 with its note.
            var rows = Rows("SELECT invoiceNo, invoiceMoney, invoiceNote FROM invoiceDetail WHERE businessNo = @p0 ORDER BY invoiceNo", b2).Select();
            Assert.Equal(new[] { "7500", "0", "3000" }, rows.Select(r => r["invoiceMoney"].ToString()));
            Assert.Equal("补开", rows[2]["invoiceNote"]);

            // the list by project and invoice number; delete one
            var list = client.Get(Dir + "invoiceDetail.aspx");
            // Project and a date range around the invoice dates; more filters are appended to this
            // array below.
            var dates = new[] { "projectNoComo", p, "beginDateEdit", "2026-12-01", "endDateEdit", "2026-12-31" };
            var found = client.PostBack(list, Form(list, dates));
            Assert.Contains("FP001", found.Html);
            Assert.Contains("FP005", found.Html);
            // The invoice-number filter keeps FP003 and hides the project's other invoices.
            found = client.PostBack(list, Form(list, dates.Concat(new[] { "invoiceNoASPxTextBox", "FP003" }).ToArray()));
            Assert.Contains("FP003", found.Html);
            Assert.DoesNotContain("FP005", found.Html);
            // Deleting takes the row key as the callback argument.
            client.Callback(list, "ASPxCallback1", a3);
            Assert.Equal("0", One("SELECT COUNT(*) FROM invoiceDetail WHERE rowID = @p0", Guid.Parse(a3)));
        }

        /// <summary>An SMTP server that takes one message and answers every command.</summary>
        static Task<string> SmtpSink(TcpListener listener)
        {
            // Runs on a pool thread so that the test can drive the site while the listener blocks
            // in AcceptTcpClient. Only the first connection is taken, and the task's result is
            // every line received, commands and message body alike.
            return Task.Run(() =>
            {
                using (var c = listener.AcceptTcpClient())
                using (var s = c.GetStream())
                {
                    var r = new StreamReader(s, Encoding.ASCII);
                    // SMTP lines end in CRLF, and each reply must reach the client before the next
                    // read, which is why AutoFlush is on.
                    var w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    var got = new StringBuilder();
                    // The server speaks first; the client waits for this 220 before it sends any
                    // command.
                    w.WriteLine("220 sink");
                    for (string line; (line = r.ReadLine()) != null;)
                    {
                        got.AppendLine(line);
                        // The verb is the first four characters, compared case-insensitively, so
                        // MAIL FROM and RCPT TO lines are answered 250 and kept whole in the
                        // transcript; a line shorter than four characters is compared whole.
                        string cmd = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
                        if (cmd == "DATA")
                        {
                            w.WriteLine("354 go on");
                            // Message lines are recorded up to a line that is just a dot, which
                            // ends the data. The loop also stops if the connection closes.
                            for (string d; (d = r.ReadLine()) != null && d != ".";) got.AppendLine(d);
                            w.WriteLine("250 queued");
                        }
                        else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                        else w.WriteLine("250 ok");
                    }
                    // Returned after QUIT, or when the client closes the connection.
                    return got.ToString();
                }
            });
        }

        [Fact]
        public void a_mail_with_two_attachments_reaches_the_senders_smtp_host()
        {
            // the code sends to "smtp." + the sender's domain: that name points at this machine (a loopback address of its
            // own, so that a mail server the start script runs on 127.0.0.1:25 is left alone)
            if (!File.ReadAllText("/etc/hosts").Contains(" smtp.mailtest.example"))
                File.AppendAllText("/etc/hosts", "127.0.0.2 smtp.mailtest.example\n");
            // Every emailArg row gets the test sender and password; a row with a server name is
            // inserted only when no row exists.
            if (Exec("UPDATE emailArg SET putEmail = 'sales@mailtest.example', Password = 'pw'") == 0)
                Exec("INSERT INTO emailArg (rowID, serverName, useName, Password, putEmail) VALUES (NEWID(), 'smtp.mailtest.example', 'sales', 'pw', 'sales@mailtest.example')");
            // A random eight-character suffix keeps runs from sharing a folder, and the folder is
            // removed in finally.
            string dir = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "price.txt"), "价目表 1000000");
            // The page is given the files' full paths, joined by a comma in FilesHidden.
            File.WriteAllBytes(Path.Combine(dir, "plan.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });

            // Started before the page is called, so the sender's connection finds a listening
            // socket; 25 is the SMTP port.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 25);
            listener.Start();
            try
            {
                var sink = SmtpSink(listener);
                var client = TestSite.SignIn();
                var page = client.Get("customer/sendMailAdd.aspx");
                Call(client, page, "ASPxCallback1", "0", "receivePerson", "a@mail.example,b@mail.example", "topic", "开盘通知", "Contents", "欢迎参加开盘",
                     "FilesHidden", Path.Combine(dir, "price.txt") + "," + Path.Combine(dir, "plan.jpg"));
                // Waits up to 60 seconds; Result is read only after the task has finished.
                Assert.True(sink.Wait(60000), "no mail arrived");
                string mail = sink.Result;
                Assert.Contains("MAIL FROM:<sales@mailtest.example>", mail);
                Assert.Contains("RCPT TO:<a@mail.example>", mail);
                Assert.Contains("RCPT TO:<b@mail.example>", mail);
                Assert.Contains("price.txt", mail);
                Assert.Contains("plan.jpg", mail);
                // The binary attachment travels base64-encoded, so the bytes written above must
                // appear in that encoding.
                Assert.Contains(Convert.ToBase64String(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 }), mail);
            }
            finally
            {
                // Stopping the listener makes an accept that is still waiting fail, so the task
                // does not hang, and the folder is deleted whether or not the asserts passed.
                listener.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}
