/*
 * Serves two fixed cross-domain policy documents through WCF web HTTP operations. Each method
 * holds its XML as a string, and StringToStream sets the response content type and wraps the UTF-8
 * bytes in a stream. Both documents allow requests from any domain.
 */
using System.IO;
using System.Text;
using System.ServiceModel.Web;

namespace WSServiceLibrary
{
    /// <summary>
    /// 跨域策略文件服务：clientaccesspolicy.xml（Silverlight）与 crossdomain.xml（Flash）
    /// </summary>
    public class PolicyRetriever : IPolicyRetriever
    {
        private Stream StringToStream(string result)
        {
            // WebOperationContext.Current is available only while a web HTTP operation is running,
            // so this helper works only when called from an operation method.
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/xml";
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }

        public Stream GetSilverlightPolicy()
        {
            string result = @"<?xml version=""1.0"" encoding=""utf-8""?>
<access-policy>
    <cross-domain-access>
        <policy>
            <allow-from http-request-headers=""*"">
                <domain uri=""*""/>
            </allow-from>
            <grant-to>
                <resource path=""/"" include-subpaths=""true""/>
            </grant-to>
        </policy>
    </cross-domain-access>
</access-policy>";
            return StringToStream(result);
        }

        public Stream GetFlashPolicy()
        {
            string result = @"<?xml version=""1.0""?>
<!DOCTYPE cross-domain-policy SYSTEM ""http://www.macromedia.com/xml/dtds/cross-domain-policy.dtd"">
<cross-domain-policy>
    <allow-access-from domain=""*"" />
</cross-domain-policy>";
            return StringToStream(result);
        }
    }
}
