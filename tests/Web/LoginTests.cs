using System.Collections.Generic;
using WSServiceLibrary;
using System.Threading;
using Tests.Fixture;
using WSServer.sysClass;
using Xunit;

namespace Tests.Web
{
    public class LoginTests
    {
        // the login asks WSServer's verification service first; without a licence it never gets past it
        [Fact]
        public void Login_stops_at_the_verification_service()
        {
            var client = new SiteClient();
            var login = new Dictionary<string, string> { { "txtUsername", "admin" }, { "txtPass", "admin" }, { "btnLogin.x", "5" }, { "btnLogin.y", "5" } };
            const string message = "登陆验证服务错误，请检查服务管理器是否已启动";

            var page = client.PostBack(client.Get("Default.aspx"), login);
            Assert.Contains(message, page.Html);

            ServerManager.serverURL = "http://127.0.0.1:" + TestSite.VerificationPort + "/";
            OwnThread(() => ServerManager.satrtServer("verification", typeof(CountedService), typeof(IDrateNorService), ref ServerManager.verificationHost));
            try
            {
                page = client.PostBack(client.Get("Default.aspx"), login);
                Assert.Equal(1, CountedService.Calls);
                Assert.Contains(message, page.Html);
                Assert.Contains("您没有权限进入本页", client.Get("main.aspx").Html);
            }
            finally
            {
                OwnThread(ServerManager.closeServer);
            }
        }

        /// <summary>WSServer's verification service, counting the site's calls.</summary>
        public class CountedService : IDrateNorService
        {
            public static int Calls;
            public VerificationInfo checkVerificationInfo(string v1, string v2, string v3) { Calls++; return new DrateNorService().checkVerificationInfo(v1, v2, v3); }
            public string returnVerificationInfo(string v1, string v2, string v3) { return new DrateNorService().returnVerificationInfo(v1, v2, v3); }
        }

        // Mono's ServiceHost.Open leaves an ambient TransactionScope on its thread (completed by Close), which breaks every
        // later SqlConnection.Open there; so the host is opened and closed on a thread of its own.
        static void OwnThread(ThreadStart start)
        {
            var thread = new Thread(start);
            thread.Start();
            thread.Join();
        }
    }
}
