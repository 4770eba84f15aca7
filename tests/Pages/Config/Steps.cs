// Steps the settings and administration page tests share: data they stand on, and the form fields of a grid's
// selection and of a grid command, as the stand-in's client script posts them.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Tests.Fixture;
using Xunit;

namespace Tests.Pages
{
    static class Steps
    {
        /// <summary>A project the signed-in operator (the seeded one) may see.</summary>
        public static void Project(string no, string name)
        {
            TestSite.Execute("INSERT INTO projectDeatil (rowID, projectNo, projectName) VALUES (@r, @no, @name)",
                new SqlParameter("@r", Guid.NewGuid()), new SqlParameter("@no", no), new SqlParameter("@name", name));
            TestSite.Execute("INSERT INTO OperatorProject (rowID, empID, projectNo, projectName) SELECT @r, MIN(EmpID), @no, @name FROM T_Operator",
                new SqlParameter("@r", Guid.NewGuid()), new SqlParameter("@no", no), new SqlParameter("@name", name));
        }

        public static object Scalar(string sql, params SqlParameter[] args)
        {
            var t = TestSite.Query(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        public static SqlParameter P(string name, object value) { return new SqlParameter(name, value); }

        /// <summary>The grid's state field with these rows (keys) selected.</summary>
        public static Dictionary<string, string> Select(string grid, params object[] keys)
        {
            var sel = string.Join(",", Array.ConvertAll(keys, k => "\"" + k.ToString() + "\""));
            return new Dictionary<string, string> { { grid + "$S", "{\"sel\":[" + sel + "],\"focus\":-1}" } };
        }

        public static SitePage Open(SiteClient c, string path)
        {
            var page = c.Get(path);
            Assert.True(page.Status == 200, path + " answered " + page.Status + ":\n" + page.Html);
            return page;
        }

        /// <summary>A grid command (NEW, EDIT|key, UPDATE, DELETE|key, CALLBACK|) posted back with these fields.</summary>
        public static SitePage Grid(SiteClient c, SitePage page, string grid, string command, Dictionary<string, string> fields = null)
        {
            var next = c.PostBack(page, fields, grid, command);
            Assert.True(next.Status == 200, grid + " " + command + " answered " + next.Status + ":\n" + next.Html);
            return next;
        }

        /// <summary>A client callback of the page; its e.Result (null when none), failing on a server error.</summary>
        public static string Call(SiteClient c, SitePage page, string id, string param, Dictionary<string, string> fields = null)
        {
            string json = c.Callback(page, id, param, fields);
            var m = Regex.Match(json, "^\\{\"result\":(null|\"((?:[^\"\\\\]|\\\\.)*)\")");
            Assert.True(m.Success, id + " " + param + " answered " + json);
            return m.Groups[2].Success ? Regex.Unescape(m.Groups[2].Value) : null;
        }

        /// <summary>The list narrowed as a user does it: the grid menu's filter row shown, a value typed into a column's cell.</summary>
        public static SitePage Filter(SiteClient c, SitePage page, string grid, string field, string value)
        {
            var shown = c.PostBack(page, null, "ASPxPopupMenu1", "2");
            return Grid(c, shown, grid, "CALLBACK|", Fields(grid + "$F$" + field, value));
        }

        public static Dictionary<string, string> Fields(params string[] nameValues)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i < nameValues.Length; i += 2) d[nameValues[i]] = nameValues[i + 1];
            return d;
        }
    }
}
