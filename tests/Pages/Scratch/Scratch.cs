using System.Text.RegularExpressions;
using Tests.Fixture;
using Xunit;
using Xunit.Abstractions;
namespace Tests.Pages
{
    public class ScratchTests
    {
        readonly ITestOutputHelper o;
        public ScratchTests(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Scratch()
        {
            var c = TestSite.SignIn();
            string p = CustomerPagesTests.Project("退房项目", 3);
            FinancePagesTests.Sale(p, 1, "蒋退", 1);
            foreach (var u in System.IO.File.ReadAllLines("/tmp/w/urls.txt"))
            {
                var page = c.Get(u);
                var m = Regex.Match(page.Html, "exceptionMessage\">([^<]*)");
                var st = Regex.Matches(page.Html, @"at [A-Za-z_.]+AlriLin[^\n<]*");
                o.WriteLine(page.Status + " " + u + " " + m.Groups[1].Value);
                foreach (Match s in st) o.WriteLine("   " + s.Value);
                if (page.Status != 200) { var d = Regex.Match(page.Html, "<pre>(.*?)</pre>", RegexOptions.Singleline); o.WriteLine(d.Groups[1].Value.Substring(0, System.Math.Min(3000, d.Groups[1].Value.Length))); }
            }
        }
    }
}
