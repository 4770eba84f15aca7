/*
 * Wraps single-DES encryption of strings under an eight-character key, with ciphertext carried as
 * Base64, and uses it to check a hardware-bound License.xml. The check reads two values through
 * XMLMethod. It decrypts one with the caller's key to obtain a second key, encrypts a string built
 * from ComputerInfo's identifiers with that second key, and compares the result with the other
 * stored value. DESEncrypt and DESDecrypt invert each other only when both use the same key and
 * the same Encoding.Default code page.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Security.Cryptography;
 

namespace DrateNor
{
    public class DES
    {

        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="DecryptString">待解密的字符串</param>
        /// <param name="DecryptKey">解密密钥,要求为8位,和加密密钥相同</param>
        /// <returns>返回解密后的字符串,失败时抛出异常</returns>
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
            // The length is counted in characters, but the cipher receives Encoding.Default bytes,
            // and DES needs exactly eight bytes. A key containing multibyte characters passes this
            // check and then throws when the decryptor is created.
            if (DecryptKey.Length != 8)
            {
                throw new Exception("密钥必须为8位");
            }

            // Both methods use the same fixed IV, so a given plaintext and key always produce the
            // same ciphertext. checkServerEnalbe depends on this when it compares the two strings
            // directly.
            byte[] rgbIV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            string sResult = "";
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            try
            {
                // Malformed Base64 throws FormatException here, and the general catch rethrows it.
                // A wrong key typically surfaces as a CryptographicException from FlushFinalBlock
                // when the padding does not verify.
                byte[] inputByteArray = Convert.FromBase64String(DecryptString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, DCSP.CreateDecryptor(Encoding.Default.GetBytes(DecryptKey), rgbIV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();// 加入到缓冲资料

                // Reading ms only after FlushFinalBlock ensures the last block has been written
                // with its padding removed.
                sResult = System.Text.Encoding.Default.GetString(ms.ToArray());
                ms.Close();
                ms.Dispose();
                cs.Close();
                cs.Dispose();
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
                // Clear runs on both success and failure, releasing the provider's key material.
                DCSP.Clear();
            }

            return sResult;
        }

        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="EncryptString">待加密的字符串</param>
        /// <param name="EncryptKey">加密密钥,要求为8位</param>
        /// <returns>返回加密后的字符串,失败时抛出异常</returns>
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
            if (EncryptKey.Length != 8)
            {
                throw new Exception("密钥必须为8位");
            }

            byte[] rgbIV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            string sResult = "";
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            try
            {
                // Plaintext is turned into bytes with the machine's ANSI code page, so the
                // ciphertext for non-ASCII text depends on that setting.
                byte[] inputByteArray = Encoding.Default.GetBytes(EncryptString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, DCSP.CreateEncryptor(Encoding.Default.GetBytes(EncryptKey), rgbIV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();// 加入到缓冲资料
                // Padding rounds the ciphertext up to a multiple of 8 bytes. A 10-byte input
                // becomes 16 bytes, which is 24 Base64 characters.
                sResult = System.Convert.ToBase64String(ms.ToArray());
                ms.Close();
                ms.Dispose();
                cs.Close();
                cs.Dispose();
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

            return sResult;
        }

        public string checkServerEnalbe(string key)
        {
            // The path is fixed relative to the executable's folder and matches the License.xml
            // name that ImportXML copies to.
            string fileName = Application.StartupPath + "\\reg\\License.xml";
            if (File.Exists(fileName))
            {
                ComputerInfo ci = new ComputerInfo();
                XMLMethod xm = new XMLMethod();
                // Sa must match, character for character, the string encrypted when the license
                // was created. Changing this format, or any hardware value, makes the comparison
                // fail.
                string Sa = "[CPU序列号："+ci._CUPID+"][硬盘序列号："+ci._HDID+"][网卡地址："+ci._MAC+"]";
                // The sk value holds the license key encrypted under key, and decrypting it yields
                // enKey. A wrong key, or a missing sk that comes back as an empty string, makes
                // DESDecrypt throw instead of returning a message.
                string enKey = DESDecrypt(xm.getMsgFromXML(fileName, "sk", "WSMInfo"), key);
                string Sb = DESEncrypt(Sa, enKey);
                // Only an exact match returns "1". Every other outcome returns a display message.
                if (Sb != xm.getMsgFromXML(fileName, "st", "WSMInfo"))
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

    }
}
