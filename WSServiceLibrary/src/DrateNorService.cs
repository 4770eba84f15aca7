/*
 * DES-encrypts the caller's third argument under an eight-character key built from characters of
 * the first two. checkVerificationInfo also returns a message read from reg\License.xml, where the
 * decrypted sk value is the key for the sf value.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using WSEncryptionLibrary;

namespace WSServiceLibrary 
{
    /// <summary>
    /// checkInfo matches what returnVerificationInfo returns for the same three arguments.
    /// </summary>
    [DataContract]
    public class VerificationInfo
    {
        [DataMember]
        public String checkInfo;
        [DataMember]
        public String serMsg;
    }

    [ServiceContract]
    public interface IDrateNorService
    {
        [OperationContract]
        VerificationInfo checkVerificationInfo(string v1, string v2, string v3);

        [OperationContract]
        string returnVerificationInfo(string v1,string v2, string v3);

    }

    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class DrateNorService : IDrateNorService
    {
        public VerificationInfo checkVerificationInfo(string v1, string v2, string v3)
        {
            VerificationInfo vInfo = new VerificationInfo();
                      
            // The key is v2[0], '@', v1[1], 'K', v2[2], 'g', v1[3], 'W', so v1 "abcd" and v2
            // "wxyz" give "w@bKygdW". A v1 shorter than four characters or a v2 shorter than three
            // throws, and the fault carries the exception details.
            string v = v2[0].ToString()+"@" + v1[1].ToString() + "K" + v2[2].ToString() + "g" + v1[3].ToString() + "W";

            DES des = new DES();

            vInfo.checkInfo = des.DESEncrypt(v3,v);

            string detailEncrKey = "YOUR_KEY";

            string XMLfileName = Application.StartupPath + "\\reg\\License.xml";

            XMLMethod xmlM = new XMLMethod();

            string skNode = xmlM.getMsgFromXML(XMLfileName, "sk", "WSMInfo");

            // Order matters here, because this decrypted sk value is the key used to decrypt the
            // sf value below.
            string detailDecrKey = des.DESDecrypt(skNode, detailEncrKey);

            string sfNode = xmlM.getMsgFromXML(XMLfileName, "sf", "WSMInfo");

           vInfo.serMsg= des.DESDecrypt(sfNode, detailDecrKey);

            return vInfo;
        }

        public string returnVerificationInfo(string v1, string v2, string v3)
        {
            string returnV = "";

            string v = v2[0].ToString() + "@" + v1[1].ToString() + "K" + v2[2].ToString() + "g" + v1[3].ToString() + "W";

            DES des = new DES();

            returnV = des.DESEncrypt(v3, v);

            return returnV;
        }

    }
}
