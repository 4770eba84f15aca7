using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Tests.Fixture;
using WSServer.sysClass;
using Xunit;

namespace Tests.Web
{
    public class LoginTests
    {
        // W1: the login asks WSServer's verification service first; without a licence it never gets past it
        [Fact]
        public void Login_stops_at_the_verification_service()
        {
            var client = new SiteClient();
            var login = new Dictionary<string, string> { { "txtUsername", "admin" }, { "txtPass", "admin" }, { "btnLogin.x", "5" }, { "btnLogin.y", "5" } };
            const string message = "登陆验证服务错误，请检查服务管理器是否已启动";

            var page = client.PostBack(client.Get("Default.aspx"), login);
            Assert.Contains(message, page.Html);

            ServerManager.serverURL = "http://127.0.0.1:" + TestSite.VerificationPort + "/";
            OwnThread(() => ServerManager.satrtServer("verification", typeof(WSServiceLibrary.DrateNorService), typeof(WSServiceLibrary.IDrateNorService), ref ServerManager.verificationHost));
            try
            {
                var service = new AlriLin.vfServiceReference.DrateNorServiceClient(new BasicHttpBinding(),
                    new EndpointAddress(ServerManager.serverURL + "verification"));
                Assert.NotEmpty(service.returnVerificationInfo("1234", "5678", "42"));

                page = client.PostBack(client.Get("Default.aspx"), login);
                Assert.Contains(message, page.Html);
                Assert.Contains("您没有权限进入本页", client.Get("main.aspx").Html);
            }
            finally
            {
                OwnThread(ServerManager.closeServer);
            }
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
