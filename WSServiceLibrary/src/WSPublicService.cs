/*
 * Declares a contract that returns the server clock and a contract that serves Silverlight and
 * Flash cross-domain policy files over HTTP GET. WSPublicService implements the first of these.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.ServiceModel.Channels;

namespace WSServiceLibrary {
    [ServiceContract]
    public interface IWSPublicService {
        [OperationContract]
        DateTime returnServerTime();
    }

    [ServiceContract]
    public interface IPolicyRetriever{
        [OperationContract]
        [WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        Stream GetSilverlightPolicy();

        [OperationContract]
        [WebGet(UriTemplate = "/crossdomain.xml")]
        Stream GetFlashPolicy(); 
    }

    public class WSPublicService : IWSPublicService {
        public DateTime returnServerTime() {
            // Returns the server's local time rather than UTC, since DateTime.Now has Kind Local.
            return DateTime.Now;
        } 
    }
}
