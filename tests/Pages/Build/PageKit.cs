using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Tests.Fixture;

namespace Tests.Pages
{
    /// <summary>Small helpers for the page tests: form fields by control ID, the ASPxCallback answer, SQL with @p0.. values.</summary>
    static class PageKit
    {
        /// <summary>The posted name of the control whose ID is `id` (its UniqueID ends with it).</summary>
        public static string Name(SitePage page, string id)
        {
            return page.Fields.Keys.FirstOrDefault(k => k == id || k.EndsWith("$" + id)) ?? id;
        }

        /// <summary>Form fields from (control ID, value) pairs.</summary>
        public static Dictionary<string, string> Form(SitePage page, params string[] idValue)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i + 1 < idValue.Length; i += 2) d[Name(page, idValue[i])] = idValue[i + 1];
            return d;
        }

        public static string Field(SitePage page, string id)
        {
            string v;
            return page.Fields.TryGetValue(Name(page, id), out v) ? v : null;
        }

        /// <summary>Runs an ASPxCallback and returns its e.Result (null when it set none); throws with the error text.</summary>
        public static string Call(SiteClient client, SitePage page, string callbackId, string param, params string[] idValue)
        {
            return Result(client.Callback(page, callbackId, param, Form(page, idValue)));
        }

        public static string Result(string json)
        {
            var err = Regex.Match(json, "^\\{\"error\":\"((?:[^\"\\\\]|\\\\.)*)\"");
            if (err.Success) throw new System.InvalidOperationException(Regex.Unescape(err.Groups[1].Value));
            return Prop(json, "result");
        }

        /// <summary>A string value in the callback's JSON (e.Result as "result", a JSProperties entry as "cp_x").</summary>
        public static string Prop(string json, string name)
        {
            var m = Regex.Match(json, "\"" + name + "\":(?:\"((?:[^\"\\\\]|\\\\.)*)\"|([-0-9.]+))");
            return !m.Success ? null : m.Groups[1].Success ? Regex.Unescape(m.Groups[1].Value) : m.Groups[2].Value;
        }

        public static DataTable Rows(string sql, params object[] args)
        {
            return TestSite.Query(sql, args.Select((a, i) => new SqlParameter("@p" + i, a ?? System.DBNull.Value)).ToArray());
        }

        public static string One(string sql, params object[] args)
        {
            var t = Rows(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        public static int Exec(string sql, params object[] args)
        {
            return TestSite.Execute(sql, args.Select((a, i) => new SqlParameter("@p" + i, a ?? System.DBNull.Value)).ToArray());
        }
    }
}
