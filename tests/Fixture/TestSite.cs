/*
 * TestSite: the web app (AlriLin/src) served for tests, as a user reaches it: nginx + fastcgi-mono-server4 on free
 * loopback ports, in front of a temporary copy of the built site whose Web.config points at TestDatabase.ConnectionString.
 * The copy also holds the test-only page TestSignIn.aspx (tests/Fixture), which signs in behind the licence check.
 * Everything starts on first use, once per test run, and stops (by PID) when the test process exits.
 *
 *   TestSite.Url                      "http://127.0.0.1:<port>/"
 *   TestSite.VerificationPort         the port the site's vfServiceReference endpoint uses (http://127.0.0.1:<port>/verification)
 *   TestSite.SignIn(user = null, projectReg = "99", buildNoReg = "99")
 *                                     a SiteClient signed in as operator Number `user` (default: the seeded operator)
 *   new SiteClient()                  an anonymous browser (keeps cookies)
 *   client.Get("power/deptSet1.aspx?x=1")                       -> SitePage (Status, Url, Html, Fields)
 *   client.PostBack(page, fields, eventTarget, eventArgument, files)  -> SitePage: the page's form fields + `fields`
 *   client.Callback(page, "ASPxCallback1", "2", fields)         -> the callback's result text
 *   TestSite.Query(sql, params SqlParameter[]) -> DataTable;  TestSite.Execute(sql, params SqlParameter[]) -> rows
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Tests.Fixture
{
    public static class TestSite
    {
        static readonly Lazy<string> url = new Lazy<string>(Start);
        static readonly List<int> pids = new List<int>();
        static string dir;

        public static string Url { get { return url.Value; } }
        public static int VerificationPort { get; private set; }

        public static SiteClient SignIn(string user = null, string projectReg = "99", string buildNoReg = "99")
        {
            var client = new SiteClient();
            var page = client.Get("TestSignIn.aspx?user=" + Uri.EscapeDataString(user ?? "") + "&projectReg=" + projectReg + "&buildNoReg=" + buildNoReg);
            if (page.Status != 200 || !page.Html.StartsWith("signed in")) throw new InvalidOperationException("test sign-in failed:\n" + page.Html);
            return client;
        }

        public static DataTable Query(string sql, params SqlParameter[] args)
        {
            using (var conn = new SqlConnection(TestDatabase.ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(args);
                var table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public static int Execute(string sql, params SqlParameter[] args)
        {
            using (var conn = new SqlConnection(TestDatabase.ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(args);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        static string Start()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "AlriLin.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            dir = Path.Combine(Path.GetTempPath(), "alrilin-site-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
            string site = Path.Combine(dir, "site");
            CopyDir(Path.Combine(root, "AlriLin/src"), site);
            File.Copy(Path.Combine(root, "tests/Fixture/TestSignIn.aspx"), Path.Combine(site, "TestSignIn.aspx"), true);

            int port = FreePort(), fcgi = FreePort();
            VerificationPort = FreePort();
            var config = new XmlDocument();
            config.Load(Path.Combine(site, "Web.config"));
            config.SelectSingleNode("//connectionStrings/add[@name='WSPublicDBConnectionString']/@connectionString").Value = TestDatabase.ConnectionString;
            config.SelectSingleNode("//appSettings/add[@key='ConnectionString']/@value").Value = TestDatabase.ConnectionString;
            var endpoint = config.SelectSingleNode("//client/endpoint/@address");
            endpoint.Value = new UriBuilder(endpoint.Value) { Port = VerificationPort }.Uri.ToString();
            config.Save(Path.Combine(site, "Web.config"));

            Directory.CreateDirectory(Path.Combine(dir, "tmp"));
            File.WriteAllText(Path.Combine(dir, "nginx.conf"), string.Format(@"daemon off; worker_processes 1; pid {0}/nginx.pidfile; error_log {0}/nginx-error.log;
events {{ worker_connections 256; }}
http {{
  include /etc/nginx/mime.types; access_log off; charset utf-8; client_max_body_size 50m;
  client_body_temp_path {0}/tmp/body; fastcgi_temp_path {0}/tmp/fcgi; proxy_temp_path {0}/tmp/proxy; uwsgi_temp_path {0}/tmp/uwsgi; scgi_temp_path {0}/tmp/scgi;
  server {{
    listen 127.0.0.1:{1}; root {2};
    location / {{
      fastcgi_pass 127.0.0.1:{3}; include /etc/nginx/fastcgi_params; fastcgi_index Default.aspx;
      fastcgi_param SCRIPT_FILENAME $document_root$fastcgi_script_name; fastcgi_param PATH_INFO """";
    }}
  }}
}}", dir, port, site, fcgi));
            // a web server has no display: without one the code's server-side MessageBox fails at once (a window test's Xvfb
            // would leave it open, waiting for a click)
            Run("MONO_IOMAP=all exec env -u DISPLAY fastcgi-mono-server4 --applications=/:" + site + " --socket=tcp:127.0.0.1:" + fcgi + " >" + dir + "/fcgi.log 2>&1");
            Run("exec nginx -c " + dir + "/nginx.conf >" + dir + "/nginx.log 2>&1");

            string baseUrl = "http://127.0.0.1:" + port + "/";
            var client = new SiteClient(baseUrl);
            for (var watch = Stopwatch.StartNew(); ; Sleep(500))
            {
                try { if (client.Get("Default.aspx").Status < 502) return baseUrl; } catch (WebException) { }
                if (watch.Elapsed.TotalSeconds > 180) throw new InvalidOperationException("the site did not start; see " + dir);
            }
        }

        static void Sleep(int ms) { System.Threading.Thread.Sleep(ms); }

        static void Run(string shell)
        {
            var p = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + shell.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
            lock (pids) pids.Add(p.Id);
        }

        [DllImport("libc", SetLastError = true)]
        static extern int kill(int pid, int sig);

        static void Stop()
        {
            lock (pids)
            {
                foreach (int pid in pids) kill(pid, 15);
                foreach (int pid in pids)
                    for (int i = 0; i < 50 && kill(pid, 0) == 0; i++) Sleep(100);
                pids.Clear();
            }
            try { if (dir != null) Directory.Delete(dir, true); } catch (Exception) { }
            dir = null;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (var d in Directory.GetDirectories(from))
                if (Path.GetFileName(d) != "obj") CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }

    /// <summary>A page as the browser got it: status, final URL, HTML and the form's fields (name → value).</summary>
    public class SitePage
    {
        public int Status;
        public string Url;
        public string Html;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();
    }

    /// <summary>A file for a multipart post: the file name, its content type and bytes.</summary>
    public class UploadFile
    {
        public string FileName;
        public string ContentType = "application/octet-stream";
        public byte[] Bytes;
    }

    /// <summary>A browser with its own cookies (session and forms cookie).</summary>
    public class SiteClient
    {
        readonly CookieContainer cookies = new CookieContainer();
        readonly string baseUrl;

        public SiteClient() : this(TestSite.Url) { }
        internal SiteClient(string baseUrl) { this.baseUrl = baseUrl; }

        /// <summary>A cookie as the page's script sets it (document.cookie, path /).</summary>
        public void SetCookie(string name, string value)
        {
            cookies.Add(new Uri(baseUrl), new Cookie(name, Uri.EscapeDataString(value), "/"));
        }

        public SitePage Get(string path)
        {
            return Send("GET", new Uri(new Uri(baseUrl), path).ToString(), null, null);
        }

        /// <summary>Posts the form back: the page's fields, then __EVENTTARGET/__EVENTARGUMENT, then `fields`.
        /// A button is clicked by giving its name ("btnSave" = "保存", an image button "btn.x"/"btn.y").</summary>
        public SitePage PostBack(SitePage page, IDictionary<string, string> fields = null, string eventTarget = null,
                                 string eventArgument = "", IDictionary<string, UploadFile> files = null)
        {
            var form = new Dictionary<string, string>(page.Fields);
            if (eventTarget != null) { form["__EVENTTARGET"] = eventTarget; form["__EVENTARGUMENT"] = eventArgument; }
            if (fields != null) foreach (var kv in fields) form[kv.Key] = kv.Value;
            return Send("POST", page.Url, form, files);
        }

        /// <summary>Posts a client callback (__CALLBACKID/__CALLBACKPARAM with the page's form fields) and returns its
        /// result, without the "&lt;n&gt;|&lt;event validation&gt;" prefix Mono puts before it.</summary>
        public string Callback(SitePage page, string callbackId, string param, IDictionary<string, string> fields = null)
        {
            var form = new Dictionary<string, string>(page.Fields);
            if (fields != null) foreach (var kv in fields) form[kv.Key] = kv.Value;
            form["__CALLBACKID"] = callbackId;
            form["__CALLBACKPARAM"] = param;
            string body = Send("POST", page.Url, form, null).Html;
            var m = Regex.Match(body, @"^(\d+)\|");
            return m.Success ? body.Substring(m.Length + int.Parse(m.Groups[1].Value)) : body;
        }

        SitePage Send(string method, string url, IDictionary<string, string> form, IDictionary<string, UploadFile> files)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.CookieContainer = cookies;
            req.Timeout = req.ReadWriteTimeout = 300000;
            if (form != null)
            {
                byte[] body;
                if (files == null)
                {
                    req.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                    body = Encoding.UTF8.GetBytes(string.Join("&", form.Select(kv => WebUtility.UrlEncode(kv.Key) + "=" + WebUtility.UrlEncode(kv.Value ?? ""))));
                }
                else
                {
                    string b = "----alrilin" + Guid.NewGuid().ToString("N");
                    req.ContentType = "multipart/form-data; boundary=" + b;
                    var ms = new MemoryStream();
                    Action<string> w = s => { var x = Encoding.UTF8.GetBytes(s); ms.Write(x, 0, x.Length); };
                    foreach (var kv in form) w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
                    foreach (var kv in files)
                    {
                        w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + kv.Key + "\"; filename=\"" + kv.Value.FileName + "\"\r\nContent-Type: " + kv.Value.ContentType + "\r\n\r\n");
                        ms.Write(kv.Value.Bytes, 0, kv.Value.Bytes.Length);
                        w("\r\n");
                    }
                    w("--" + b + "--\r\n");
                    body = ms.ToArray();
                }
                using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            using (var reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                var page = new SitePage { Status = (int)resp.StatusCode, Url = resp.ResponseUri.ToString(), Html = reader.ReadToEnd() };
                ReadFields(page);
                return page;
            }
        }

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, @"\s" + name + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
        }

        // the fields a browser would send with the form (no buttons: a test names the one it clicks)
        static void ReadFields(SitePage page)
        {
            foreach (Match m in Regex.Matches(page.Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attr(m.Value, "name"), type = (Attr(m.Value, "type") ?? "text").ToLower();
                if (name == null || type == "submit" || type == "image" || type == "button" || type == "reset" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\schecked\b", RegexOptions.IgnoreCase)) continue;
                page.Fields[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(page.Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                if (name != null) page.Fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(page.Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                var options = Regex.Matches(m.Groups[2].Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().ToList();
                var chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Value, @"\sselected\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                if (name != null && chosen != null) page.Fields[name] = Attr(chosen.Value, "value") ?? "";
            }
        }
    }
}
