/*
 * Checks that BillTools.GenPurchaseUrl returns Base64 ciphertext of its six arguments joined by
 * underscores, by decrypting that output with Rijndael (256-bit key and block, PKCS7) and
 * comparing the text.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace LorneTia
{
    public class BillToolsTests
    {
        [Fact]
        public void GenPurchaseUrl_EncryptsJoinedValues()
        {
            // 密钥与初始化向量：两个占位串经 decrypt 后的结果
            var aes = new RijndaelManaged { KeySize = 256, BlockSize = 256, Padding = PaddingMode.PKCS7 };
            // Key and IV strings are each 32 ASCII characters, so 32 bytes, matching the 256-bit
            // key and block sizes.
            aes.Key = Encoding.UTF8.GetBytes("FC9<?CKIBDR`CHWdQLah==kPVPbdqklm");
            aes.IV = Encoding.UTF8.GetBytes("FC9<?CKIBDR`CHWdO]g<<jOUOacpjklm");
            byte[] data = Convert.FromBase64String(BillTools.GenPurchaseUrl(12345678901234UL, 5, 60, 789, "::1", "tk"));
            byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            Assert.Equal("12345678901234_5_60_789_::1_tk", Encoding.UTF8.GetString(plain));
        }
    }
}
