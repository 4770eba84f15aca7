/*
 * Builds the same bracketed CPU, disk and adapter fingerprint that DES.checkServerEnalbe rebuilds,
 * then DES-encrypts it with the caller's 8-character key. When that key is the registration's
 * serkey, the result matches the st value the check compares against.
 */
using System.Management;
using System.Security.Cryptography;

namespace WSEncryptionLibrary
{
    /// <summary>
    /// 行业安全通知服务管理平台注册信息管理器
    /// </summary>
    public class serEncryp
    {
        /// <summary>
        /// 根据注册秘钥获取注册关键信息
        /// </summary>
        /// <param name="key">注册秘钥：序列关键信息</param>
        /// <returns>返回注册关键信息</returns>
        public string getSerInfoM(string key)
        {
             string model;
            //获取CPU\硬盘\以太网Mac序列号   

            ComputerInfo cif = new ComputerInfo();
            model = "[CPU序列号："+cif._CUPID+"][硬盘序列号："+ cif._HDID+"][网卡地址："+cif._MAC+"]";

            DES newDes = new DES();
            return newDes.DESEncrypt(model, key);
           
        }
    }
}
