/*
 * Verifies identity with a remote service by sending random keys and a password, then checking the
 * service's encrypted result against one computed locally; returns the service message on a match,
 * "0" on mismatch, "1" if the call throws.
 */
using System;
using System.Text;

namespace AlriLin
{
    /// <summary>
    /// 檢查身份認證
    /// </summary>
    public class verification
    {
        /// <summary>
        /// 檢查身份認證
        /// </summary>
        /// <returns></returns>
        public string checkVerificationInfo()
        {
            string serMsg = "";
            string KEY1;
            string KEY2;
            string PSW;
            string checkInfo;

            //製作解密對照Key
            KEY1 = secureNext(1000, 9999).ToString();
            KEY2 = secureNext(1000, 9999).ToString();
            PSW = secureNext(0, 99999999).ToString();

            // Interleaves digits of both keys into an eight-character key, e.g. KEY1 "1234" and
            // KEY2 "5678" give "5@2K7g4W"; indices 0–3 always exist because both keys have four
            // digits.
            string key = KEY2[0].ToString() + "@" + KEY1[1].ToString() + "K" + KEY2[2].ToString() + "g" + KEY1[3].ToString() + "W";

            //製作解密結果(以便服務端檢查身份認證)
            DrateNor.DES des = new DrateNor.DES();
            checkInfo = des.DESEncrypt(PSW, key);

            try
            {
                AlriLin.vfServiceReference.DrateNorServiceClient wc = new AlriLin.vfServiceReference.DrateNorServiceClient();
                AlriLin.vfServiceReference.VerificationInfo res = wc.checkVerificationInfo(KEY1, KEY2, PSW);
                // The service must derive this same value from KEY1, KEY2 and PSW, so any
                // difference fails verification.
                if (res.checkInfo != checkInfo)
                {
                    serMsg = "0";
                }
                else
                {
                    serMsg = res.serMsg;
                }
            }
            catch (Exception)
            {
                return "1";
            }
            return serMsg;
        }

        private static int secureNext(int minValue, int maxValue)
        {
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                uint value = BitConverter.ToUInt32(buffer, 0);
                // Result lies in [minValue, maxValue): for 1000 and 9999, value % 8999 yields
                // 0–8998, giving 1000–9998.
                return (int)(minValue + value % (uint)(maxValue - minValue));
            }
        }
    }
}
