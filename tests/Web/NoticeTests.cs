/*
 * Checks that notice.aspx filters notices by date for the operator's projects. The test links a
 * fresh project to the operator with the lowest EmpID. It publishes one notice running until today
 * and one that ended two days ago, and expects the page to show only the first title. Publish
 * writes a notice row and its noticeProject link, then returns the title that the page is searched
 * for.
 */
using System;
using System.Data.SqlClient;
using Tests.Fixture;
using Xunit;

namespace Tests.Web
{
    public class NoticeTests
    {
        // notice.aspx (the main frame's first page) shows the current notices published to the operator's projects
        [Fact]
        public void Notice_board_shows_the_current_notices_of_the_operators_projects()
        {
            var client = TestSite.SignIn();
            object emp = TestSite.Query("SELECT EmpID FROM T_Operator ORDER BY EmpID").Rows[0][0];
            // A random six-hex-character suffix keeps this project number apart from existing rows
            // and earlier runs.
            string project = "N" + Guid.NewGuid().ToString("N").Substring(0, 6);
            TestSite.Execute("INSERT INTO OperatorProject (rowID, empID, projectNo, projectName) VALUES (@r, @e, @p, @p)",
                new SqlParameter("@r", Guid.NewGuid()), new SqlParameter("@e", Convert.ToInt32(emp)), new SqlParameter("@p", project));
            string current = Publish(project, DateTime.Today.AddDays(-1), DateTime.Today), expired = Publish(project, DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-2));

            var page = client.Get("notice.aspx");
            Assert.Equal(200, page.Status);
            Assert.Contains(current, page.Html);
            Assert.DoesNotContain(expired, page.Html);
        }

        static string Publish(string project, DateTime start, DateTime end)
        {
            Guid id = Guid.NewGuid();
            // Title and Contents both get this unique text, so a match in the page can only come
            // from this notice.
            string title = "公告" + id.ToString("N").Substring(0, 8);
            TestSite.Execute("INSERT INTO notice (rowID, Title, Contents, StartDate, EndDate, OperatorName) VALUES (@id, @t, @t, @s, @e, '管理员')",
                new SqlParameter("@id", id), new SqlParameter("@t", title), new SqlParameter("@s", start), new SqlParameter("@e", end));
            TestSite.Execute("INSERT INTO noticeProject (rowID, YRowID, projectNo, projectName) VALUES (@r, @id, @p, @p)",
                new SqlParameter("@r", Guid.NewGuid()), new SqlParameter("@id", id), new SqlParameter("@p", project));
            return title;
        }
    }
}
