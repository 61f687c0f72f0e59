using System;
using System.Security.Cryptography;
using System.Text;

namespace Kutuphanem
{
    /// <summary>
    /// Encrypts and decrypts the settings file's values: TripleDES (ECB, PKCS7) over the UTF-8 text, Base64 output.
    /// With useHashing the key is the MD5 of the key text; else the key text's UTF-8 bytes, repeated or cut to 24.
    /// </summary>
    public class _CryptoEngine
    {
        readonly string anahtar;

        public _CryptoEngine() : this("CRYPTO_KEY_PLACEHOLDER")
        {
        }

        public _CryptoEngine(string key)
        {
            anahtar = key;
        }

        TripleDES Sifreleyici(bool useHashing)
        {
            byte[] key;
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                    key = md5.ComputeHash(Encoding.UTF8.GetBytes(anahtar));
            }
            else
            {
                key = new byte[24];
                byte[] ham = Encoding.UTF8.GetBytes(anahtar);
                for (int i = 0; i < key.Length; i++)
                    key[i] = ham[i % ham.Length];
            }
            TripleDES tdes = TripleDES.Create();
            tdes.Key = key;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }

        public string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] veri = Encoding.UTF8.GetBytes(toEncrypt ?? "");
            using (TripleDES tdes = Sifreleyici(useHashing))
            using (ICryptoTransform donustur = tdes.CreateEncryptor())
                return Convert.ToBase64String(donustur.TransformFinalBlock(veri, 0, veri.Length));
        }

        public string Decrypt(string cipherString, bool useHashing)
        {
            return Decrypt(cipherString, useHashing, true);
        }

        /// <summary>An empty value (a missing setting) gives ""; so does a value that can't be decrypted, shown first when hataGoster.</summary>
        public string Decrypt(string cipherString, bool useHashing, bool hataGoster)
        {
            if (string.IsNullOrEmpty(cipherString))
                return "";
            try
            {
                byte[] veri = Convert.FromBase64String(cipherString);
                using (TripleDES tdes = Sifreleyici(useHashing))
                using (ICryptoTransform donustur = tdes.CreateDecryptor())
                    return Encoding.UTF8.GetString(donustur.TransformFinalBlock(veri, 0, veri.Length));
            }
            catch (Exception hata)
            {
                if (hataGoster)
                    messageboxlarım.hata_mesaj(hata.Message, "Şifre Çözme Hatası");
                return "";
            }
        }
    }
}
