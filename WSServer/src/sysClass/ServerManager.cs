/*
 * Starts and stops the program's WCF service hosts. satrtServer builds a ServiceHost for a service
 * type, adds one endpoint at the host's base address, opens it and logs the address through
 * debug.print. The caller passes one of the three static host fields by ref, so the opened host is
 * stored where closeHost later finds and closes it. serverURL is read from App.config when the
 * type loads and is read again by closeServer.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace WSServer.sysClass
{
    /// <summary>
    /// 服务宿主管理：跨域文件、公共服务、消息认证服务
    /// </summary>
    public class ServerManager
    {
        //服务基地址（App.config 中 serverURL，启动时追加端口）
        public static string serverURL = ConfigurationManager.AppSettings["serverURL"];

        public static ServiceHost crossDomainHost;
        public static ServiceHost publicHost;
        public static ServiceHost verificationHost;

        /// <summary>
        /// 启动服务：跨域文件服务挂在根地址（REST），其余服务挂在 serverURL + 服务名
        /// </summary>
        public static void satrtServer(string name, Type serviceType, Type contractType, ref ServiceHost host)
        {
            if (name == "crossDomain")
            {
                // crossDomain is served at the bare base address over WebHttpBinding with
                // WebHttpBehavior, which makes its operations plain HTTP requests rather than
                // SOAP.
                host = new ServiceHost(serviceType, new Uri(serverURL));
                host.AddServiceEndpoint(contractType, new WebHttpBinding(), "").Behaviors.Add(new WebHttpBehavior());
            }
            else
            {
                // The name is appended directly, so serverURL needs a trailing slash: a base
                // ending in ":8080/" plus "public" gives an address ending in ":8080/public".
                host = new ServiceHost(serviceType, new Uri(serverURL + name));
                host.AddServiceEndpoint(contractType, new BasicHttpBinding(), "");
            }
            // If Open throws, the ref field already holds the unopened host and the start is not
            // logged.
            host.Open();
            debug.print(name + "服务已启动：" + host.BaseAddresses[0]);
        }

        /// <summary>
        /// 关闭全部服务，基地址恢复为 App.config 中的 serverURL（再次启动时重新追加端口）
        /// </summary>
        public static void closeServer()
        {
            closeHost("crossDomain", ref crossDomainHost);
            closeHost("public", ref publicHost);
            closeHost("verification", ref verificationHost);
            serverURL = ConfigurationManager.AppSettings["serverURL"];
        }

        private static void closeHost(string name, ref ServiceHost host)
        {
            // A null field means the host was never started or is already closed, so closeServer
            // can be called any number of times.
            if (host != null)
            {
                host.Close();
                host = null;
                debug.print(name + "服务已关闭");
            }
        }
    }
}
