/*
 * Provides string DES encryption and decryption with an 8-character key, plus registration checks
 * against reg\License.xml under the application's startup folder. In that file, sk holds the
 * working DES key encrypted with the caller's key, st holds the machine fingerprint encrypted with
 * the working key, and sc and sp hold optional encrypted values. checkServerEnalbe recovers the
 * working key, rebuilds the fingerprint from ComputerInfo, re-encrypts it and compares
 * ciphertexts. getServerName and getServerPort decrypt their fields with the recovered key.
 * Because every call uses the same key bytes and IV, equal plaintexts give equal ciphertexts,
 * which that comparison relies on.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

namespace WSEncryptionLibrary
{
    public class DES
    {
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="EncryptString">待加密的字符串</param>
        /// <param name="EncryptKey">加密的密钥,为8位字符</param>
        /// <returns>加密成功返回加密后的字符串</returns>
        public string DESEncrypt(string EncryptString, string EncryptKey)
        {
            if (string.IsNullOrEmpty(EncryptString))
            {
                throw new Exception("密文不得为空");
            }
            if (string.IsNullOrEmpty(EncryptKey))
            {
                throw new Exception("密钥不得为空");
            }
            // Length counts characters, but the key is turned into bytes with Encoding.Default,
            // and DES needs exactly 8 bytes; characters that encode to several bytes make the key
            // longer, and the provider rejects it.
            if (EncryptKey.Length != 8)
            {
                throw new Exception("密钥必须为8位");
            }

            // Used as the IV; DESDecrypt uses the same bytes, and decryption only round-trips when
            // key and IV both match.
            byte[] rgbKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            string returnStr = "";
            using (DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider())
            {
                try
                {
                    // Encoding.Default is the system code page, so text only round-trips when
                    // encryption and decryption run under the same code page.
                    byte[] inputByteArray = Encoding.Default.GetBytes(EncryptString);
                    MemoryStream mStream = new MemoryStream();
                    // With the provider's default CBC mode and PKCS7 padding, 5 input bytes pad to
                    // 8 and give a 12-character Base64 result; 13 bytes pad to 16 and give 24
                    // characters.
                    CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateEncryptor(Encoding.Default.GetBytes(EncryptKey), rgbKey), CryptoStreamMode.Write);
                    cStream.Write(inputByteArray, 0, inputByteArray.Length);
                    // Writes the padded final block; without it the last block would be missing
                    // from mStream.
                    cStream.FlushFinalBlock();
                    // Base64 lets the ciphertext be stored as XML text and passed back to
                    // DESDecrypt.
                    returnStr = Convert.ToBase64String(mStream.ToArray());
                    mStream.Close();
                    mStream.Dispose();
                    cStream.Close();
                    cStream.Dispose();
                }
                catch (IOException ex)
                {
                    // Every catch rethrows, so callers still receive the exception, and the
                    // finally block runs either way.
                    throw ex;
                }
                catch (CryptographicException ex)
                {
                    throw ex;
                }
                catch (ArgumentException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Releases the provider's key material whether or not encryption succeeded.
                    DCSP.Clear();
                }
            }
            return returnStr;
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="DecryptString">待解密的密文字符串</param>
        /// <param name="DecryptKey">解密的密钥,为8位字符</param>
        /// <returns>解密成功返回解密后的字符串</returns>
        public string DESDecrypt(string DecryptString, string DecryptKey)
        {
            if (string.IsNullOrEmpty(DecryptString))
            {
                throw new Exception("密文不得为空");
            }
            if (string.IsNullOrEmpty(DecryptKey))
            {
                throw new Exception("密钥不得为空");
            }
            if (DecryptKey.Length != 8)
            {
                throw new Exception("密钥必须为8位");
            }
            byte[] rgbKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            string returnStr = "";
            using (DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider())
            {
                try
                {
                    // Text that is not valid Base64 throws a FormatException here, and the general
                    // catch rethrows it.
                    byte[] inputByteArray = Convert.FromBase64String(DecryptString);
                    MemoryStream mStream = new MemoryStream();
                    CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(Encoding.Default.GetBytes(DecryptKey), rgbKey), CryptoStreamMode.Write);
                    cStream.Write(inputByteArray, 0, inputByteArray.Length);
                    // A wrong key or altered ciphertext typically fails the padding check at this
                    // point with a CryptographicException.
                    cStream.FlushFinalBlock();
                    returnStr = Encoding.Default.GetString(mStream.ToArray());
                    mStream.Close();
                    mStream.Dispose();
                    cStream.Close();
                    cStream.Dispose();
                }
                catch (IOException ex)
                {
                    throw ex;
                }
                catch (CryptographicException ex)
                {
                    throw ex;
                }
                catch (ArgumentException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    DCSP.Clear();
                }
            }
            return returnStr;
        }

        public string checkServerEnalbe(string key)
        {
            string dNow="";//当前环节的标识信息
            string dstr;//注册文件中保存的标识信息
            // Relative to the executable's folder, so the check reads whichever license was
            // imported there.
            string RegFilepath = Application.StartupPath + @"\reg\License.xml";

            if (File.Exists(RegFilepath))
            {
                // Each property of newInfo runs its own WMI query when the fingerprint is built.
                ComputerInfo newInfo = new ComputerInfo();

                XMLMethod xmlLog = new XMLMethod();

                //获取当前环境的标识信息
                dNow = "[CPU序列号：" + newInfo._CUPID + "][硬盘序列号：" + newInfo._HDID + "][网卡地址：" + newInfo._MAC + "]";

                //为当前环境标识信息加密
                dstr = DESEncrypt(dNow, DESDecrypt(xmlLog.getMsgFromXML(RegFilepath, "sk", "WSMInfo"), key));

                // Both values are ciphertexts under the same working key and IV, so equality means
                // the current fingerprint matches the registered one. Success is the string "1"
                // and failures are message strings, so callers must test for "1".
                if (dstr != xmlLog.getMsgFromXML(RegFilepath, "st", "WSMInfo"))
                {
                    return "注册信息不合法！";
                }
                else
                {
                    return "1";
                }
            }
            else
            {
                return "注册信息不存在！";
            }
        }

        public string getServerName(string key)
        {
            string RegFilepath = Application.StartupPath + @"\reg\License.xml";
            if (File.Exists(RegFilepath))
            {
                string deskey;
                ComputerInfo newInfo = new ComputerInfo();

                XMLMethod xmlLog = new XMLMethod();

                // A wrong caller key or a missing sk (returned as an empty string) makes
                // DESDecrypt throw. The recovered key must itself be 8 characters or the later
                // decrypt throws.
                deskey = DESDecrypt(xmlLog.getMsgFromXML(RegFilepath, "sk", "WSMInfo"), key);
                string svname = xmlLog.getMsgFromXML(RegFilepath, "sc", "WSMInfo");

                // A missing or empty sc element yields an empty name instead of an error.
                if (String.IsNullOrEmpty(svname))
                {
                    return "";
                }

                string scSTR = DESDecrypt(svname, deskey);
                return scSTR;
                
            }
            else
            {
                return "注册信息不存在！";
            }
        }

        /// <summary>
        /// 获取服务端口
        /// </summary>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public string getServerPort(string key)
        {
            string RegFilepath = Application.StartupPath + @"\reg\License.xml";
            if (File.Exists(RegFilepath))
            {
                string deskey;
                ComputerInfo newInfo = new ComputerInfo();

                XMLMethod xmlLog = new XMLMethod();

                deskey = DESDecrypt(xmlLog.getMsgFromXML(RegFilepath, "sk", "WSMInfo"), key);
                string svCON = xmlLog.getMsgFromXML(RegFilepath, "sp", "WSMInfo");

                if (String.IsNullOrEmpty(svCON))
                {
                    // When no port is registered, 9001 is returned as the default.
                    return "9001";
                }
                string scSTR = DESDecrypt(svCON, deskey);
                return scSTR;

            }
            else
            {
                return "注册信息不存在！";
            }
        }
    }
}
