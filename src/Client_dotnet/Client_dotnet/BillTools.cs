/*
 * Builds an encrypted purchase parameter: GenPurchaseUrl joins the user, game, region, domain,
 * client IP and ticket into one string, and AES_encrypt encrypts it with Rijndael and returns
 * Base64. Before use, the key and IV are run through decrypt, a character shift based on position.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace LorneTia
{
    public class BillTools
    {
   
        //生成充值的Url参数
        //GenPurchaseUrl(...)生成充值url中的过密数据，供前台post到充值接口进行访问
        public static string GenPurchaseUrl(ulong useroid, int gameid, int gameregionid, int gamedomainid, string clientip, string billticket)
        {
            // Fields are joined with '_' in a fixed order, so user 5, game 1, region 2 and domain
            // 3 give "5_1_2_3_<ip>_<ticket>".
            string vArgumentsSource = System.Convert.ToString(useroid) + '_' + System.Convert.ToString(gameid) + '_' + System.Convert.ToString(gameregionid) + '_' + System.Convert.ToString(gamedomainid) + '_' + clientip + '_' + billticket;
            AES_encrypt(vArgumentsSource);
            return AES_encrypt(vArgumentsSource);
        }




        #region 加密解密算法

        /// <summary>
        /// AES 算法的加密方法
        /// 注：密钥、初始化向量字符串、密码串，可根据系统情况自定义
        /// </summary>
        /// <param name="Input">要加密的字符串</param>
        /// <returns></returns>
        private static string AES_encrypt(string Input)
        {
            #region 1 配置参数
            // 密钥
            var Key = "PLACEHOLDER_AES_KEY_32_CHARS_XXX";
            // 初始化向量字符串
            var IV = "PLACEHOLDER_AES_IV_32_CHARS_XXXX";
            #endregion
            #region 2 准备
            // 装载算法对象
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            // A 256-bit block makes this Rijndael rather than standard AES. The IV must therefore
            // yield exactly 32 UTF-8 bytes, and the mode stays at the default CBC.
            aes.BlockSize = 256;
            aes.Padding = PaddingMode.PKCS7;
            Key = decrypt(Key);
            IV = decrypt(IV);
            // 初始化密钥
            aes.Key = Encoding.UTF8.GetBytes(Key);
            // 初始化向量
            aes.IV = Encoding.UTF8.GetBytes(IV);
            #endregion
            // 创建加密器
            ICryptoTransform transform = aes.CreateEncryptor(aes.Key, aes.IV);
            byte[] data = null;
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block, so ms.ToArray must run
                // only after it closes.
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(Input);
                    cs.Write(bytes, 0, bytes.Length);
                }
                data = ms.ToArray();
            }
            // 返回转换后的字符串
            return System.Convert.ToBase64String(data);
        }

        private static string decrypt(string source)
        {
            var target = string.Empty;
            // Each character moves by its index minus 10, so index 0 drops by 10 and index 12
            // rises by 2.
            for (var i = 0; i < source.Length; i++)
                target += (char)(source[i] - 10 + i);
            return target;
        }


        #endregion //加密解密算法
    }
}
