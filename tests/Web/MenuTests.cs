/*
 * Checks the left menu against the database. The test reads the first T_Operator row and takes its
 * role's purview string. It keeps the PURVIEW_LIST form names that the role allows, or every row
 * when Property is 1. The sorted link names scraped from Left.aspx must then match that list
 * exactly.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Tests.Fixture;
using Xunit;

namespace Tests.Web
{
    public class MenuTests
    {
        // main.htm frames Left.aspx, whose menu holds one link per PURVIEW_LIST row the operator's role allows
        [Fact]
        public void Left_shows_the_menu_rows_of_the_operators_role()
        {
            var client = TestSite.SignIn();
            Assert.Contains("src=\"Left.aspx\"", client.Get("main.htm").Html);

            var op = TestSite.Query("SELECT Number, yhlb, Property FROM T_Operator").Rows[0];
            string purview = TestSite.Query("SELECT purview FROM PURVIEW WHERE qxdm = @q",
                new System.Data.SqlClient.SqlParameter("@q", op["yhlb"].ToString())).Rows[0][0].ToString();
            // Keeps each entry containing "=0" and cuts it at the first '=', so "a1=0;b2=1" yields
            // ["a1"].
            var allowed = purview.Split(';').Where(s => s.Contains("=0")).Select(s => s.Substring(0, s.IndexOf('='))).ToList();
            var expected = TestSite.Query("SELECT dm, frmName FROM PURVIEW_LIST").Rows.Cast<System.Data.DataRow>()
                .Where(r => op["Property"].ToString() == "1" || allowed.Contains(r["dm"].ToString()))
                .Select(r => r["frmName"].ToString()).OrderBy(s => s).ToList();

            string html = client.Get("Left.aspx").Html;
            // The third quoted argument of each "new Array(" call is taken as the menu row's form
            // name.
            var shown = Regex.Matches(html, @"new Array\('[^']*','[^']*','([^']+)'").Cast<Match>()
                .Select(m => m.Groups[1].Value).OrderBy(s => s).ToList();
            Assert.NotEmpty(expected);
            Assert.Equal(expected, shown);
        }
    }
}
