/*
 * The server's jobs behind the licence: the three hosts started through ServerManager, as the start
 * sequence does, on a free loopback port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml;
using WSServer.sysClass;
using WSServiceLibrary;
using Xunit;

namespace Tests.Server
{
    public class HostTests : IDisposable
    {
        readonly int port;

        public HostTests()
        {
            // Port 0 lets the OS pick a free loopback port. The listener is stopped at once so the
            // hosts can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Start();
        }

        // as the start button does: the licence's port appended to serverURL, then the three hosts
        void Start()
        {
            ServerManager.serverURL = ServerManager.serverURL + port + "/";
            // on a thread of its own: Mono's ServiceHost.Open leaves an ambient TransactionScope on its thread, which breaks
            // every later SqlConnection.Open there (in whatever test runs next on it)
            var open = new System.Threading.Thread(() =>
            {
                // Each call stores its opened host in the static field passed by ref.
                ServerManager.satrtServer("crossDomain", typeof(PolicyRetriever), typeof(IPolicyRetriever), ref ServerManager.crossDomainHost);
                ServerManager.satrtServer("public", typeof(WSPublicService), typeof(IWSPublicService), ref ServerManager.publicHost);
                ServerManager.satrtServer("verification", typeof(DrateNorService), typeof(IDrateNorService), ref ServerManager.verificationHost);
            });
            open.Start();
            // Join holds the constructor until all three hosts are open.
            open.Join();
        }

        public void Dispose()
        {
            // Closing the hosts after each test frees the port and the static host fields.
            ServerManager.closeServer();
        }

        T Client<T>(string name)
        {
            // The client uses the BasicHttpBinding at serverURL plus the service name.
            return new ChannelFactory<T>(new BasicHttpBinding(), ServerManager.serverURL + name).CreateChannel();
        }

        [Fact]
        public void hosts_come_up_at_serverURL()
        {
            Assert.Equal(CommunicationState.Opened, ServerManager.crossDomainHost.State);
            Assert.Equal(ServerManager.serverURL + "public", ServerManager.publicHost.BaseAddresses[0].ToString());
            Assert.Equal(ServerManager.serverURL + "verification", ServerManager.verificationHost.BaseAddresses[0].ToString());
        }

        [Fact]
        public void closeServer_stops_every_host_and_a_start_comes_up_again()
        {
            // The host is kept so its state can be checked after closeServer clears the static
            // fields.
            var host = ServerManager.verificationHost;
            ServerManager.closeServer();
            Assert.Null(ServerManager.crossDomainHost);
            Assert.Null(ServerManager.publicHost);
            Assert.Null(ServerManager.verificationHost);
            Assert.Equal(CommunicationState.Closed, host.State);
            // Connecting fails because nothing is listening on the port any more.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));

            // A second start binds the same port again.
            Start();
            Assert.Equal("http://127.0.0.1:" + port + "/verification", ServerManager.verificationHost.BaseAddresses[0].ToString());
        }

        [Fact]
        public void console_prints_while_shown_and_clears()
        {
            var output = new StringWriter();
            var stdout = Console.Out;
            // Console output is captured so the text written by debug.print can be checked.
            Console.SetOut(output);
            try
            {
                debug.AllocConsole();
                debug.print("开始启动:test");
                debug.ClearConsole();
                debug.FreeConsole();
                debug.print("hidden");
            }
            finally
            {
                Console.SetOut(stdout);
            }
            // Expected output is an [hh:mm:ss] stamp with the message, then the cursor-home and
            // clear-screen escapes. The anchored end proves that "hidden", printed after
            // FreeConsole, wrote nothing.
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] 开始启动:test\r?\n\x1b\[H\x1b\[2J$", output.ToString());
        }

        [Fact]
        public void crossDomain_host_serves_both_policy_files()
        {
            var web = new WebClient();
            var doc = new XmlDocument();
            doc.LoadXml(web.DownloadString(ServerManager.serverURL + "clientaccesspolicy.xml"));
            Assert.Equal("*", doc.SelectSingleNode("/access-policy/cross-domain-access/policy/allow-from/domain/@uri").Value);
            Assert.Equal("application/xml", web.ResponseHeaders["Content-Type"]);
            // With a null XmlResolver, no external resource referenced by crossdomain.xml is
            // fetched while it is parsed.
            doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(web.DownloadString(ServerManager.serverURL + "crossdomain.xml"));
            Assert.Equal("*", doc.SelectSingleNode("/cross-domain-policy/allow-access-from/@domain").Value);
        }

        [Fact]
        public void public_service_returns_server_time()
        {
            DateTime time = Client<IWSPublicService>("public").returnServerTime();
            // The server's clock must fall within the last minute of the test's clock.
            Assert.InRange(time, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void handshake_answers_but_check_refuses_without_licence()
        {
            var client = Client<IDrateNorService>("verification");
            // the key is built from the two numbers: v2[0] @ v1[1] K v2[2] g v1[3] W; the web side's value must match
            Assert.Equal(new DrateNor.DES().DESEncrypt("31415", "5@2K7g4W"), client.returnVerificationInfo("1234", "5678", "31415"));
            // Without a licence, the check reply comes back as a SOAP fault.
            Assert.ThrowsAny<FaultException>(() => client.checkVerificationInfo("1234", "5678", "31415"));
        }
    }
}
