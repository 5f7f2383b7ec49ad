/*
 * Encrypts and decrypts strings with Rijndael, using the UTF-8 bytes of Key as the key and the
 * 16-byte _key1 array as the IV, and carries the ciphertext as Base64. AESDecrypt reverses
 * AESEncrypt only when both use the same Key and IV.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

public class CryptHelper
{
    private static byte[] _key1 = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    private static String Key
    {
        get { return "KEY_PLACEHOLDER_"; }
    }

    public static String AESEncrypt(String plainText)
    {
        SymmetricAlgorithm des = Rijndael.Create();

        byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(plainText);  // 明文存储到数组中

        // Key must encode to 16, 24 or 32 bytes or this setter throws, and the IV must match the
        // 16-byte block size.
        des.Key = System.Text.Encoding.UTF8.GetBytes(Key);
        des.IV = _key1;


        byte[] cipherBytes = null;


        using (MemoryStream ms = new MemoryStream())
        {
            using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
            {
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block, so it must run before ms.ToArray
                // or the final block would be missing.
                cs.FlushFinalBlock();
                cipherBytes = ms.ToArray();//得到加密后的字节数组
                cs.Close();
                ms.Close();
            }
        }
        return Convert.ToBase64String(cipherBytes);
    }

    public static String AESDecrypt(String showText)
    {
        byte[] enText = Convert.FromBase64String(showText);

        SymmetricAlgorithm des = Rijndael.Create();
        des.Key = System.Text.Encoding.UTF8.GetBytes(Key);
        des.IV = _key1;
        // After padding is stripped the plaintext is never longer than the ciphertext, so a buffer
        // of enText.Length is enough; the loop keeps reading until Read returns 0, and len counts
        // the bytes decoded.
        byte[] toE = new byte[enText.Length];
        int len = 0, n;
        using (MemoryStream ms = new MemoryStream(enText))
        {
            using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read))
            {
                while ((n = cs.Read(toE, len, toE.Length - len)) > 0) len += n;
                cs.Close();
                ms.Close();
            }
        }
        return Encoding.UTF8.GetString(toE, 0, len);
    }
}
